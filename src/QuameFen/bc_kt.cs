/*
 * Shows or prints a Crystal Reports file bound to a DataSet, with all the work done from the
 * constructor. The constructor reads se.b_bc_goc_url to learn whether the named report was already
 * downloaded. Names containing 370, 235, 237 or win go to in_bc_local, which loads straight from
 * the BC folder beside the executable; all other names go to in_bc, which may download the file
 * first. Both methods bind data and parameters the same way, then either print by the b_in_nhieu
 * mode or give the document to the viewer, keeping it in b_rpt so Dispose can release it.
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
    public class BC_KT : System.Windows.Forms.Form
    {
        /// <summary>
        /// Table 0 is bound as report data. Table 1, if present, supplies parameter values by
        /// column index from its first row.
        /// </summary>
        private System.Data.DataSet b_dt;
        /// <summary>
        /// Report file name, used as a file name under BC and appended to the download base.
        /// </summary>
        private string b_ten;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer2;
        /// <summary>
        /// Print mode: "1", "2" or "3" prints that many copies. Any other value, including empty,
        /// shows the report in the viewer instead.
        /// </summary>
        private string b_in_nhieu = "";
        /// <summary>
        /// "K" means the report file must still be fetched. "C" means se.b_bc_goc_url already
        /// records a downloaded copy for b_ten.
        /// </summary>
        private string b_loaded = "K";
        /// <summary>
        /// Set only when the document goes to the viewer, so Dispose closes it. Printed documents
        /// are closed at once and leave this null.
        /// </summary>
        private ReportDocument b_rpt = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Loads and binds the report during construction, so printing (modes 1 to 3) happens
        /// before the form is ever shown.
        /// </summary>
        public BC_KT(DataSet b_ds1,string b_ten1,string b_in)
        {
            InitializeComponent();
            b_dt = b_ds1;
            b_ten = b_ten1;
            b_in_nhieu = b_in;

            try
            {
                // After a download, in_bc leaves se.b_bc_goc_url as "name***path". A matching
                // prefix for this name means the saved copy can be reused; for example
                // "a.rpt***C:\app\BC\<stamp>a.rpt" matches b_ten1 "a.rpt".
                if (se.b_bc_goc_url.StartsWith(b_ten1 + "***") == true)
                {
                    b_loaded = "C";
                }
                else
                {
                    // Any other name overwrites the recorded value, so a later form for the
                    // previous report will download it again.
                    se.b_bc_goc_url = b_ten1;
                }
            }
            catch
            {
                // Reached when se.b_bc_goc_url is null, because StartsWith on null throws. The
                // recorded value is reset to this name.
                se.b_bc_goc_url = b_ten1;
            }

            // These substring tests run in order and match anywhere in the name, so "x370.rpt"
            // also takes the local path. in_bc_local ignores b_loaded and never touches
            // se.b_bc_goc_url.
            if (b_ten1.Contains("370") == true)
            {
                in_bc_local();
            }
            else if (b_ten1.Contains("235") == true)
            {
                in_bc_local();
            }
            else if (b_ten1.Contains("237") == true)
            {
                in_bc_local();
            }
            else if (b_ten1.Contains("win") == true)
            {
                in_bc_local();
            }
            else
            {
                in_bc();
            }
        }

        /// <summary>
        /// Load handler wired in InitializeComponent. All loading and printing already happened in
        /// the constructor.
        /// </summary>
        private void BC_KT_Load(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Fetches the report file when b_loaded is "K" and otherwise reuses the copy recorded in
        /// se.b_bc_goc_url, then binds data and prints or displays it.
        /// </summary>
        private void in_bc()
        {
            ReportDocument cryRpt = new ReportDocument();
            string url = "";
            if (b_loaded == "K")
            {
                // The startup folder becomes a file URI base and the maubaocao setting is resolved
                // against it: a relative setting stays under the app folder, while an absolute one
                // replaces it. b_ten is appended to the resulting string, and a null stream is
                // treated as not found.
                System.IO.Stream stream = dbxly.GetStreamFromUrl(new Uri(new Uri(System.Windows.Forms.Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao"]) + b_ten);
                if (stream == null)
                {
                    // The second source, the maubaocao2 setting, is tried only when the first
                    // returned null.
                    stream = dbxly.GetStreamFromUrl(new Uri(new Uri(System.Windows.Forms.Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao2"]) + b_ten);
                }
                if (stream == null)
                {
                    // Both sources failed. The message shows the expected local path and the
                    // method returns, so the viewer stays empty and nothing prints.
                    System.Windows.Forms.MessageBox.Show(System.Windows.Forms.Application.StartupPath + "\\BC\\" + b_ten);
                    return;
                }

                // The copy is saved under BC with a 12-character prefix formatted by the pattern
                // yyyyMMddmmss, followed by the report name.
                url = System.Windows.Forms.Application.StartupPath + "\\BC\\" + DateTime.Now.ToString("yyyyMMddmmss") + b_ten;
                dbxly.SaveStreamToFile(url, stream);
                // The constructor had just set se.b_bc_goc_url to the bare name, so this makes it
                // "name***path". The StartsWith test and the Replace below depend on that form to
                // find this file on the next call for the same name.
                se.b_bc_goc_url = se.b_bc_goc_url + "***" + url;
            }
            else
            {
                // Stripping the "name***" prefix leaves exactly the saved path recorded at the
                // download step.
                url = se.b_bc_goc_url.Replace(b_ten + "***", "");
            }
            cryRpt.Load(url);
            // With two or more tables, table 0 is the data source and the first row of table 1
            // fills parameters by position. Both steps swallow failures, and since one try wraps
            // the whole loop, the first refused parameter leaves the rest unset. An empty table 1
            // throws on Rows[0] and sets none.
            if (b_dt.Tables.Count > 1)
            {
                int i = 0;
                try
                {
                    cryRpt.SetDataSource(b_dt.Tables[0]);
                }
                catch
                {
                }
                try
                {
                    for (i = 0; i < b_dt.Tables[1].Columns.Count; i++)
                    {
                        cryRpt.SetParameterValue(i, b_dt.Tables[1].Rows[0][i]);
                    }
                }
                catch
                {
                }
            }
            else
            {
                // With a single table, a report that rejects it as a data source gets the first
                // row of table 0 as parameter values instead.
                try
                {
                    cryRpt.SetDataSource(b_dt.Tables[0]);
                }
                catch
                {
                    try
                    {
                        // Parameter i takes column i of row 0. A refused value falls back to the
                        // string "0", and if that also fails the parameter is skipped.
                        for (int i = 0; i < b_dt.Tables[0].Columns.Count; i++)
                        {
                            try
                            {
                                cryRpt.SetParameterValue(i, b_dt.Tables[0].Rows[0][i]);
                            }
                            catch (Exception)
                            {
                                try
                                {
                                    cryRpt.SetParameterValue(i, "0");
                                }
                                catch
                                {
                                }
                            }
                        }

                        // Parameters beyond the column count get "" or, failing that, "0". An
                        // exception from that last fallback leaves the loop through the outer
                        // catch, and the later parameters stay unset.
                        if (cryRpt.ParameterFields.Count > b_dt.Tables[0].Columns.Count)
                        {
                            for (int i = b_dt.Tables[0].Columns.Count; i < cryRpt.ParameterFields.Count; i++)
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

            // PrintToPrinter takes copies, collated, start page and end page, so each call here
            // prints one copy of page 1 only.
            if (b_in_nhieu == "1") cryRpt.PrintToPrinter(1, false, 1, 1);
            else if (b_in_nhieu == "2")
            {
                // Mode 2 makes two separate single-copy calls.
                cryRpt.PrintToPrinter(1, false, 1, 1);
                cryRpt.PrintToPrinter(1, false, 1, 1);
            }
            else if (b_in_nhieu == "3")
            {
                // Mode 3 prints three single copies and changes the report's lien parameter before
                // each one. A report without that parameter throws here, and nothing inside this
                // method catches it.
                cryRpt.SetParameterValue("lien", "Liên 1: Lưu");
                cryRpt.PrintToPrinter(1, false, 1, 1);
                cryRpt.SetParameterValue("lien", "Liên 2: Khách hàng");
                cryRpt.PrintToPrinter(1, false, 1, 1);
                cryRpt.SetParameterValue("lien", "Liên 3: Nội bộ");
                cryRpt.PrintToPrinter(1, false, 1, 1);
        
            }
            
            else { crystalReportViewer2.ReportSource = cryRpt; b_rpt = cryRpt; }
            // Printed documents are released here. The one given to the viewer is kept in b_rpt
            // and released in Dispose.
            if (b_rpt != cryRpt) { cryRpt.Close(); cryRpt.Dispose(); }

        }
        /// <summary>
        /// Loads b_ten straight from the BC folder, with no download and no use of se.b_bc_goc_url.
        /// Binding and print modes match in_bc, and a Load failure propagates out of the
        /// constructor.
        /// </summary>
        private void in_bc_local()
        {
            ReportDocument cryRpt = new ReportDocument();
            cryRpt.Load(System.Windows.Forms.Application.StartupPath + "\\BC\\" + b_ten);
            if (b_dt.Tables.Count > 1)
            {
                int i = 0;
                try
                {
                    cryRpt.SetDataSource(b_dt.Tables[0]);
                }
                catch
                {
                }
                try
                {
                    for (i = 0; i < b_dt.Tables[1].Columns.Count; i++)
                    {
                        cryRpt.SetParameterValue(i, b_dt.Tables[1].Rows[0][i]);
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
                            catch (Exception)
                            {
                                try
                                {
                                    cryRpt.SetParameterValue(i, "0");
                                }
                                catch
                                {
                                }
                            }
                        }

                        if (cryRpt.ParameterFields.Count > b_dt.Tables[0].Columns.Count)
                        {
                            for (int i = b_dt.Tables[0].Columns.Count; i < cryRpt.ParameterFields.Count; i++)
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
                cryRpt.PrintToPrinter(1, false, 1, 1);
                cryRpt.PrintToPrinter(1, false, 1, 1);
            }
            else if (b_in_nhieu == "3")
            {
                cryRpt.SetParameterValue("lien", "Liên 1: Lưu");
                cryRpt.PrintToPrinter(1, false, 1, 1);
                cryRpt.SetParameterValue("lien", "Liên 2: Khách hàng");
                cryRpt.PrintToPrinter(1, false, 1, 1);
                cryRpt.SetParameterValue("lien", "Liên 3: Nội bộ");
                cryRpt.PrintToPrinter(1, false, 1, 1);

            }
            else { crystalReportViewer2.ReportSource = cryRpt; b_rpt = cryRpt; }
            if (b_rpt != cryRpt) { cryRpt.Close(); cryRpt.Dispose(); }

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
            // Releases the report left in the viewer. b_rpt is null when the report was printed or
            // never reached the viewer.
            if (disposing && b_rpt != null) { b_rpt.Close(); b_rpt.Dispose(); }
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
            this.Load += new System.EventHandler(this.BC_KT_Load);
            this.ResumeLayout(false);

        }
        #endregion


    }
}
