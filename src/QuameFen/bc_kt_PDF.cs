/*
 * Loads a Crystal Reports file, binds it to a DataSet and, by the b_in_nhieu mode, prints it to an
 * optionally named printer, exports it to PDF under C:\PDF, or shows it in the viewer. Both
 * constructors compare the file name in se.b_bc_goc_url with the report name to decide whether a
 * copy is already on disk. The five-argument constructor creates and owns a document in in_bc. The
 * seven-argument one works on a caller's document passed by reference, which stays loaded across
 * calls. A missing local BC file is downloaded from one of two configured locations.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Cthuvien;
using CrystalDecisions.CrystalReports.Engine;
using System.IO;
using Infragistics.Win.UltraWinGrid;


namespace QuameFen
{
    public class BC_KT_PDF : System.Windows.Forms.Form
    {
        private System.Data.DataSet b_dt;
        private string b_ten;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer2;
        private string b_in_nhieu = "";
        private string b_loaded = "K";
        /// <summary>
        /// The document created by in_bc, which Dispose closes. The reference-taking path never
        /// sets this field, because that document belongs to the caller.
        /// </summary>
        private ReportDocument b_rpt_in;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BC_KT_PDF(DataSet b_ds1, string b_ten1, string b_in,string b_print,string b_so_hieu)
        {
            InitializeComponent();
            b_dt = b_ds1;
            b_ten = b_ten1;
            b_in_nhieu = b_in;

            try
            {
                string b_goc = Path.GetFileName(se.b_bc_goc_url);
                // Reuse applies when the stored file name is the report name itself, or a
                // 12-character timestamp prefix plus the name. For b_ten1 "a.rpt", a file name of
                // length 17 ending in "a.rpt" qualifies.
                if (b_goc == b_ten1 || (b_goc.Length == b_ten1.Length + "yyyyMMddmmss".Length && b_goc.EndsWith(b_ten1) == true))
                {
                    b_loaded = "C";
                }
                else
                {
                    // Otherwise the recorded value becomes the bare name, so the report will be
                    // loaded afresh.
                    se.b_bc_goc_url = b_ten1;
                }
            }
            catch
            {
                // When se.b_bc_goc_url is null, Path.GetFileName gives null, so the Length access
                // throws and the value is reset here.
                se.b_bc_goc_url = b_ten1;
            }
            // Printing, export or display all happen during construction.
            in_bc(b_print, b_so_hieu);
        }

        /// <summary>
        /// b_rpo must be a non-null document. It is loaded once and reused on later calls, and its
        /// state decides reuse together with se.b_bc_goc_url.
        /// </summary>
        public BC_KT_PDF(DataSet b_ds1, string b_ten1, string b_in, string b_print, string b_so_hieu, ref ReportDocument b_rpo, string b_sub_folder)
        {
            InitializeComponent();
            b_dt = b_ds1;
            b_ten = b_ten1;
            b_in_nhieu = b_in;

            try
            {
                string b_goc = Path.GetFileName(se.b_bc_goc_url);
                if (b_goc == b_ten1 || (b_goc.Length == b_ten1.Length + "yyyyMMddmmss".Length && b_goc.EndsWith(b_ten1) == true))
                {
                    b_loaded = "C";
                }
                else
                {
                    se.b_bc_goc_url = b_ten1;
                }
                // A document that was never loaded forces a fresh load even when se.b_bc_goc_url
                // matches, because there is nothing to reuse.
                if (b_rpo.FileName == "") { b_loaded = "K"; }
            }
            catch
            {
                se.b_bc_goc_url = b_ten1;
            }
            in_bc_fix(b_print, b_so_hieu,ref b_rpo, b_sub_folder);
        }

        /// <summary>
        /// Fills and outputs the caller's document. It neither closes nor disposes it, and it marks
        /// b_loaded "C" once loading succeeds. Everything after loading runs inside one try, whose
        /// catch shows the error together with b_so_hieu and the report path.
        /// </summary>
        private void in_bc_fix(string b_print, string b_so_hieu,ref ReportDocument cryRpt, string b_sub_folder)
        {
            string url = "";
            if (b_loaded == "K")
            {
                try
                {
                    // The local BC copy is tried first. Its path is stored before Load, so a later
                    // constructor call finds this name in se.b_bc_goc_url.
                    url = System.Windows.Forms.Application.StartupPath + "\\BC\\" + b_ten;
                    se.b_bc_goc_url = url;
                    cryRpt.Load(url);
                }
                catch
                {
                    // The local load failed, so the file is downloaded from the maubaocao setting,
                    // then from maubaocao2, with a null stream treated as not found.
                    System.IO.Stream stream = dbxly.GetStreamFromUrl(new Uri(new Uri(System.Windows.Forms.Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao"]) + b_ten);

                    if (stream == null)
                    {
                        stream = dbxly.GetStreamFromUrl(new Uri(new Uri(System.Windows.Forms.Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao2"]) + b_ten);
                    }
                    if (stream == null)
                    {
                        // Clearing the recorded value makes the next constructor call treat
                        // nothing as cached. The method returns with the document unloaded and
                        // nothing printed.
                        se.b_bc_goc_url = "";
                        System.Windows.Forms.MessageBox.Show(System.Windows.Forms.Application.StartupPath + "\\BC\\" + b_ten);
                        return;
                    }
                    url = System.Windows.Forms.Application.StartupPath + "\\BC\\" + DateTime.Now.ToString("yyyyMMddmmss") + b_ten;
                    dbxly.SaveStreamToFile(url, stream);
                    // Here the recorded value is the plain saved path with no "***" marker, which
                    // is the form the constructor's file-name length test expects.
                    se.b_bc_goc_url = url;
                    cryRpt.Load(url);
                }
                b_loaded = "C";
            }
            else
            {
                url = se.b_bc_goc_url.Replace(b_ten + "***", "");
                // Reuse branch: an already loaded document is left as it is, and only an unloaded
                // one is loaded, from b_ten as given.
                if (cryRpt.FileName == "") { cryRpt.Load(b_ten); }
            }
            try
            {
                // An empty b_print leaves whatever PrinterName the document already has, which on
                // a reused document may be a name set by an earlier call.
                if (b_print != "") cryRpt.PrintOptions.PrinterName = b_print;
                if (b_dt.Tables.Count > 1)
                {
                    int i = 0;

                    // This call is not guarded here. A rejected data source jumps to the outer
                    // catch and skips parameters and output.
                    cryRpt.SetDataSource(b_dt.Tables[0]);
                    try
                    {
                        for (i = 0; i < b_dt.Tables[1].Columns.Count; i++)
                        {
                            try
                            {
                                // Each parameter is set on its own, so one refused value does not
                                // stop the rest. An empty table 1 makes Rows[0] throw, and the
                                // loop's catch then skips all of them.
                                cryRpt.SetParameterValue(i, b_dt.Tables[1].Rows[0][i]);
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    catch
                    {
                    }
                }
                else
                {
                    try
                    {
                        cryRpt.SetDataSource(b_dt.Tables[0]);
                    }
                    catch
                    {
                        try
                        {
                            for (int i = 0; i < b_dt.Tables[0].Columns.Count; i++)
                            {
                                try
                                {
                                    // A refused value falls back first to a single space, then to
                                    // the integer 0. A failure of that last step leaves the loop
                                    // through the surrounding catch.
                                    cryRpt.SetParameterValue(i, b_dt.Tables[0].Rows[0][i]);

                                }
                                catch
                                {
                                    try
                                    {
                                        cryRpt.SetParameterValue(i, " ");

                                    }
                                    catch
                                    {
                                        cryRpt.SetParameterValue(i, 0);

                                    }
                                }
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                if (b_in_nhieu == "1") cryRpt.PrintToPrinter(1, false, 1, 1);
                else if (b_in_nhieu == "2")
                {
                    // Modes 2 and 4 request all their copies in a single PrintToPrinter call, and
                    // the last two arguments still limit output to page 1.
                    cryRpt.PrintToPrinter(2, false, 1, 1);
                }
                else if (b_in_nhieu == "3")
                {
                    try
                    {
                        // Prints three copies, each labeled through the lien parameter. If any
                        // step throws, for instance because the report lacks that parameter, the
                        // catch prints three more copies in one call, on top of any labeled copies
                        // already sent.
                        cryRpt.SetParameterValue("lien", "Liên 1: Lưu");
                        cryRpt.PrintToPrinter(1, false, 1, 1);
                        cryRpt.SetParameterValue("lien", "Liên 2: Khách hàng");
                        cryRpt.PrintToPrinter(1, false, 1, 1);
                        cryRpt.SetParameterValue("lien", "Liên 3: Nội bộ");
                        cryRpt.PrintToPrinter(1, false, 1, 1);
                    }
                    catch { cryRpt.PrintToPrinter(3, false, 1, 1); }

                }
                else if (b_in_nhieu == "4")
                {

                    cryRpt.PrintToPrinter(4, false, 1, 1);

                }
                else if (b_in_nhieu == "1000")
                {
                    try
                    {
                        CrystalDecisions.Shared.ExportOptions CrExportOptions;
                        CrystalDecisions.Shared.DiskFileDestinationOptions CrDiskFileDestinationOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();
                        CrystalDecisions.Shared.PdfRtfWordFormatOptions CrFormatTypeOptions = new CrystalDecisions.Shared.PdfRtfWordFormatOptions();
                        // The target folder C:\PDF\<b_sub_folder> is created on demand, along with
                        // any intermediate folders.
                        string b_sub_path = "C:\\PDF\\" + b_sub_folder;
                        if (!Directory.Exists(b_sub_path)) Directory.CreateDirectory(b_sub_path);

                        // Every ".rpt" in b_ten becomes "_", followed by b_so_hieu and ".pdf". For
                        // example, "a.rpt" with b_so_hieu "15" and b_sub_folder "x" gives
                        // c:\PDF\x\a_15.pdf, and the lower-case drive letter names the same folder
                        // on Windows.
                        string b_file_name = "c:\\PDF\\" + b_sub_folder + "\\" + b_ten.Replace(".rpt","_") + b_so_hieu + ".pdf";
                        CrDiskFileDestinationOptions.DiskFileName = b_file_name;
                        // Both the disk-file destination and the PDF format must be set before
                        // Export. Export errors are shown in full here and do not reach the outer
                        // catch.
                        CrExportOptions = cryRpt.ExportOptions;
                        {
                            CrExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                            CrExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                            CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
                            CrExportOptions.FormatOptions = CrFormatTypeOptions;
                        }
                        cryRpt.Export();
                    }
                    catch(Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.ToString());
                    }

                }
                else crystalReportViewer2.ReportSource = cryRpt;
            }
            catch(Exception ex)
            {
                // The message shows the error text, b_so_hieu and the local report path, so the
                // failing document can be identified.
                System.Windows.Forms.MessageBox.Show(ex.Message + " " + b_so_hieu + "  " + System.Windows.Forms.Application.StartupPath + "\\BC\\" + b_ten);
            }
        }

        private void BC_KT_printname_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Creates its own document and records it in b_rpt_in for Dispose, then loads and outputs
        /// it much as the reference-taking path does. Failures in multi-table binding and in
        /// printing are not caught here and propagate out of the constructor.
        /// </summary>
        private void in_bc(string b_print,string b_so_hieu)
        {
            ReportDocument cryRpt = new ReportDocument();
            b_rpt_in = cryRpt;
            string url ="";
            if (b_loaded == "K")
            {
                try
                {
                    // Same local-first load as the reference-taking path, but b_loaded is not
                    // updated afterwards.
                    url = System.Windows.Forms.Application.StartupPath + "\\BC\\" + b_ten;
                    se.b_bc_goc_url = url;
                    cryRpt.Load(url);
                }
                catch
                {
                    System.IO.Stream stream = dbxly.GetStreamFromUrl(new Uri(new Uri(System.Windows.Forms.Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao"]) + b_ten);

                    if (stream == null)
                    {
                        stream = dbxly.GetStreamFromUrl(new Uri(new Uri(System.Windows.Forms.Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao2"]) + b_ten);
                    }
                    if (stream == null)
                    {
                        se.b_bc_goc_url = "";
                        System.Windows.Forms.MessageBox.Show(System.Windows.Forms.Application.StartupPath + "\\BC\\" + b_ten);
                        return;
                    }
                    url = System.Windows.Forms.Application.StartupPath + "\\BC\\" + DateTime.Now.ToString("yyyyMMddmmss") + b_ten;
                    dbxly.SaveStreamToFile(url, stream);
                    se.b_bc_goc_url = url;
                    cryRpt.Load(url);
                }
            }
            else
            {
                // Strips either a "<startup>\BC\name***" prefix, as written by BC_KT_printname, or
                // a "name***" prefix, as written by BC_KT. A plain path, as stored by this class,
                // passes through unchanged.
                url = se.b_bc_goc_url.Replace(System.Windows.Forms.Application.StartupPath + "\\BC\\" + b_ten + "***", "").Replace(b_ten + "***", "");
                cryRpt.Load(url);
            }
            if(b_print != "") cryRpt.PrintOptions.PrinterName = b_print;
            if (b_dt.Tables.Count > 1)
            {
                int i = 0;

                cryRpt.SetDataSource(b_dt.Tables[0]);
                try
                {
                    for (i = 0; i < b_dt.Tables[1].Columns.Count; i++)
                    {
                        try
                        {
                            cryRpt.SetParameterValue(i, b_dt.Tables[1].Rows[0][i]);
                        }
                        catch (Exception)
                        {
                            try
                            {
                                // A refused parameter value falls back to "" and then to "0". A
                                // failure of that last fallback ends the loop through its catch.
                                cryRpt.SetParameterValue(i, "");
                            }
                            catch
                            {
                                cryRpt.SetParameterValue(i, "0");
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            else
            {
                try
                {
                    cryRpt.SetDataSource(b_dt.Tables[0]);
                }
                catch
                {
                    try
                    {
                        for (int i = 0; i < b_dt.Tables[0].Columns.Count; i++)
                        {
                            try
                            {
                                cryRpt.SetParameterValue(i, b_dt.Tables[0].Rows[0][i]);
                            }
                            catch
                            {
                                try
                                {
                                    cryRpt.SetParameterValue(i, "");
                                }
                                catch
                                {
                                    cryRpt.SetParameterValue(i, "0");
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            if (b_in_nhieu == "1") cryRpt.PrintToPrinter(1, false, 1, 1);
            else if (b_in_nhieu == "2")
            {
                cryRpt.PrintToPrinter(2, false, 1, 1);
            }
            else if (b_in_nhieu == "3")
            {
                // Labeled copies through lien. On any failure, the catch makes one three-copy
                // print instead.
                try
                {
                    cryRpt.SetParameterValue("lien", "Liên 1: Lưu");
                    cryRpt.PrintToPrinter(1, false, 1, 1);
                    cryRpt.SetParameterValue("lien", "Liên 2: Khách hàng");
                    cryRpt.PrintToPrinter(1, false, 1, 1);
                    cryRpt.SetParameterValue("lien", "Liên 3: Nội bộ");
                    cryRpt.PrintToPrinter(1, false, 1, 1);
                }
                catch { cryRpt.PrintToPrinter(3, false, 1, 1); }

            }
            else if (b_in_nhieu == "4")
            {

                cryRpt.PrintToPrinter(4, false, 1, 1);

            }
            else if (b_in_nhieu == "1000")
            {
                try
                {
                    CrystalDecisions.Shared.ExportOptions CrExportOptions;
                    CrystalDecisions.Shared.DiskFileDestinationOptions CrDiskFileDestinationOptions = new CrystalDecisions.Shared.DiskFileDestinationOptions();
                    CrystalDecisions.Shared.PdfRtfWordFormatOptions CrFormatTypeOptions = new CrystalDecisions.Shared.PdfRtfWordFormatOptions();
                    string b_sub_path = "C:\\PDF";
                    if (!Directory.Exists(b_sub_path)) Directory.CreateDirectory(b_sub_path);
                    // Uses the same naming as the reference-taking path, but the file goes
                    // directly into c:\PDF with no sub folder.
                    CrDiskFileDestinationOptions.DiskFileName = "c:\\PDF\\" + b_ten.Replace(".rpt","_") + b_so_hieu + ".pdf";
                    CrExportOptions = cryRpt.ExportOptions;
                    {
                        CrExportOptions.ExportDestinationType = CrystalDecisions.Shared.ExportDestinationType.DiskFile;
                        CrExportOptions.ExportFormatType = CrystalDecisions.Shared.ExportFormatType.PortableDocFormat;
                        CrExportOptions.DestinationOptions = CrDiskFileDestinationOptions;
                        CrExportOptions.FormatOptions = CrFormatTypeOptions;
                    }
                    cryRpt.Export();
                }
                catch(Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.ToString());
                }

            }

            else crystalReportViewer2.ReportSource = cryRpt;
            // Printed or exported documents are closed now. The document in the viewer stays open
            // until Dispose, which closes b_rpt_in in every case.
            if (crystalReportViewer2.ReportSource != cryRpt) cryRpt.Close();

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Releases the document created by in_bc. A document supplied through the
            // seven-argument constructor is never stored here and stays with the caller.
            if (disposing && b_rpt_in != null)
            {
                b_rpt_in.Close();
                b_rpt_in.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalReportViewer2 = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.SuspendLayout();
            // 
            // crystalReportViewer2
            // 
            this.crystalReportViewer2.ActiveViewIndex = -1;
            this.crystalReportViewer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.crystalReportViewer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.crystalReportViewer2.Location = new System.Drawing.Point(0, 0);
            this.crystalReportViewer2.Name = "crystalReportViewer2";
            this.crystalReportViewer2.SelectionFormula = "";
            this.crystalReportViewer2.ShowGroupTreeButton = false;
            this.crystalReportViewer2.Size = new System.Drawing.Size(1176, 530);
            this.crystalReportViewer2.TabIndex = 0;
            this.crystalReportViewer2.ViewTimeSelectionFormula = "";
            // 
            // BC_KT
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1176, 530);
            this.Controls.Add(this.crystalReportViewer2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BC_KT";
            this.Load += new System.EventHandler(this.BC_KT_printname_Load);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
