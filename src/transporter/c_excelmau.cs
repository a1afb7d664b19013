/*
 * Fills spreadsheet templates stored as Excel XML with the tables of a DataSet and saves the
 * result as a .xls file in the application's output folder. Every method follows the same path:
 * find the template (in two configured report locations, or in a byte array), load it as XML, give
 * its markup and the DataSet to CExcelMLFiller, check OperationFailed before and after Transform,
 * then save the filled document. The methods differ in what they do with the saved file. They
 * return its path, send it to a printer, or open it in a visible Excel window with a logo picture
 * on the active sheet. Output paths go back to the caller through the ref parameter b_tenout.
 */
using System;
using System.IO;
using ExcelDataSetTemplateEditor;
using System.Xml;
using System.Data;
using System.Windows.Forms;
using Cthuvien;
using Microsoft.Office.Interop.Excel;
using System.Threading;
using System.Globalization;
using System.Management;
using Application = System.Windows.Forms.Application;


namespace transporter
{
    /// <summary>
    /// Holds only static helpers and no fields. Calls share no state beyond writing into the same
    /// output folder.
    /// </summary>
    public class c_excelmau
    {
        /// <summary>
        /// Builds a report file named after b_tieude and returns its full path. It returns an empty
        /// string when no template stream is found or the filler reports an error. b_tenout is set
        /// before any other work, so the caller has the planned path even when the method returns
        /// early.
        /// </summary>
        public static string InputExcelUrl_Email(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top, string b_tieude)
        {
            // The file name comes only from the title: the title "Report1" gives
            // StartupPath\output\Report1.xls. A later call with the same title replaces the
            // earlier file.
            b_tenout = Application.StartupPath + "\\output\\" + b_tieude + ".xls";
            string dic_path = Application.StartupPath + "\\output\\";
            string filename = b_tieude + ".xls";
            // Deletes an earlier file of the same name so the save below writes a fresh one.
            if (File.Exists(Path.Combine(dic_path, filename)))
            {
                File.Delete(Path.Combine(dic_path, filename));
            }
            string b_tenhet = b_tenout;
            XmlDocument templateDoc = new XmlDocument();
            // With a null resolver, loading the template does not fetch external DTDs or entities.
            // Only the template's own markup is read.
            templateDoc.XmlResolver = null;
            Stream excel_stream = dbxly.GetStreamFromUrl(new Uri(new Uri(Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao.reports"]) + b_ten);
            if (excel_stream == null)
            {
                // The second configured location is tried only when the first gives no stream.
                excel_stream = dbxly.GetStreamFromUrl(new Uri(new Uri(Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao2.reports"]) + b_ten);
            }
            // Without a template there is nothing to fill, so the caller gets an empty path and no
            // file is written.
            if (excel_stream == null)
                return "";
            templateDoc.Load(excel_stream);
            // The filler receives the template as one markup string. OperationFailed is read after
            // construction and again after Transform, so a failure at either stage stops the
            // method before anything is saved.
            CExcelMLFiller filler = new CExcelMLFiller(ds, templateDoc.OuterXml);
            if (!filler.OperationFailed)
            {
                filler.Transform();
                if (filler.OperationFailed)
                {
                    // Returns on the first listed error. If the error list were empty, the loop
                    // body would not run and execution would go on to the save.
                    foreach (string errorMsg in filler.ErrorList)
                        return "";
                }
            }
            else
            {
                foreach (string errorMsg in filler.ErrorList)
                    return "";
            }
            // Writes the filled Excel XML markup to the output path under a .xls name.
            filler.ExcelMLDocument.Save(b_tenhet);
            // Starts an Excel instance and quits it again without opening the file. Alerts are
            // turned off first so Quit is not held up by a prompt.
            Microsoft.Office.Interop.Excel.Application excel_test = new Microsoft.Office.Interop.Excel.Application();
            excel_test.UserControl = true;
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            excel_test.DisplayAlerts = false;
            excel_test.Quit();
            // The returned value is the same path already placed in b_tenout.
            string tg_tenout = b_tenhet;
            return tg_tenout;
        }

        /// <summary>
        /// Runs the same title-named fill and save as InputExcelUrl_Email. It then opens the file
        /// in a visible, maximized Excel window with the logo on it and returns the path.
        /// </summary>
        public static string InputExcel_goc_email(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top, string b_tieude)
        {
            b_tenout = Application.StartupPath + "\\output\\" + b_tieude + ".xls";
            string dic_path = Application.StartupPath + "\\output\\";
            string filename = b_tieude + ".xls";
            if (File.Exists(Path.Combine(dic_path, filename)))
            {
                File.Delete(Path.Combine(dic_path, filename));
            }
            string b_tenhet = b_tenout;
            XmlDocument templateDoc = new XmlDocument();
            templateDoc.XmlResolver = null;
            Stream excel_stream = dbxly.GetStreamFromUrl(new Uri(new Uri(Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao.reports"]) + b_ten);
            if (excel_stream == null)
            {
                excel_stream = dbxly.GetStreamFromUrl(new Uri(new Uri(Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao2.reports"]) + b_ten);
            }
            templateDoc.Load(excel_stream);
            CExcelMLFiller filler = new CExcelMLFiller(ds, templateDoc.OuterXml);
            if (!filler.OperationFailed)
            {
                filler.Transform();
                if (filler.OperationFailed)
                {
                    foreach (string errorMsg in filler.ErrorList)
                        return "";
                }
            }
            else
            {
                foreach (string errorMsg in filler.ErrorList)
                    return "";
            }
            filler.ExcelMLDocument.Save(b_tenhet);
            // This Excel instance keeps running and is made visible below, so the user takes over
            // the window. It is not quit when opening succeeds.
            Microsoft.Office.Interop.Excel.Application myXls = new Microsoft.Office.Interop.Excel.Application();
            string fileOut = b_tenhet;
            string win_ver = "";
            try
            {
                // A WMI query reads the operating system caption. Any exception it throws moves
                // control to the outer catch, which repeats the open with a row AutoFit before the
                // picture.
                System.Management.ManagementObjectSearcher query = new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem");
                foreach (System.Management.ManagementObject mo in query.Get())
                {
                    if (mo["Caption"] != null)
                    {
                        win_ver = mo["Caption"].ToString();
                    }
                }
                try
                {
                    // Only the file name is given. Every other optional argument of Open is passed
                    // as Type.Missing to keep Excel's defaults.
                    Microsoft.Office.Interop.Excel.Workbook wook_Excel = myXls.Workbooks.Open(fileOut, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet xlSheets = (Worksheet)wook_Excel.ActiveSheet;
                    {
                        try
                        {
                            // AddPicture takes the logo file from the bc folder under the start-up
                            // path, does not link it (msoFalse), saves it with the workbook
                            // (msoTrue), and then takes left, top, width and height in points. A
                            // missing or unreadable logo only skips the picture, and the workbook
                            // is still shown.
                            xlSheets.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, b_left, b_top, b_width, b_height);
                        }
                        catch { }
                    }
                    // Makes Excel visible and maximizes the first window of the first workbook.
                    // That workbook is the one just opened, because this instance was created
                    // above for this file.
                    myXls.Visible = true;
                    myXls.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
                }
                catch (Exception ex)
                {
                }
            }
            catch
            {
                // Fallback used when the WMI query throws. Rows are auto-fitted right after
                // opening, then the logo is placed.
                try
                {
                    Microsoft.Office.Interop.Excel.Workbook wook_Excel = myXls.Workbooks.Open(fileOut, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet xlSheets = (Worksheet)wook_Excel.ActiveSheet;
                    xlSheets.Cells.Rows.AutoFit();
                    {
                        try
                        {
                            xlSheets.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, b_left, b_top, b_width, b_height);
                        }
                        catch { }
                    }
                    myXls.Visible = true;
                    myXls.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
                }
                catch
                {
                }
            }
            // The path is returned whether or not Excel opened the file, because errors in both
            // branches are caught and dropped.
            return fileOut;
        }

        //print
        public static void PrintExcel(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
        {
            // Fills a template into a time-stamped file and passes its path to
            // Cthuvien.lenh.PrintExcelFile. On a filler error it returns without printing, while
            // b_tenout still holds the planned path.
            string TemplateFilename = System.Windows.Forms.Application.StartupPath + "\\BC\\" + b_ten;
            // The name holds the current time to the second, in the pattern yyyy_MM_dd_hh_mm_ss
            // after "baocao", with hh as a 12-hour hour. Two calls in the same second produce the
            // same path, and no earlier file is deleted first.
            b_tenout = Application.StartupPath + "\\output\\baocao" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
            string b_tenhet = b_tenout;
            XmlDocument templateDoc = new XmlDocument();
            templateDoc.XmlResolver = null;
            Stream excel_stream = dbxly.GetStreamFromUrl(new Uri(new Uri(Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao.reports"]) + b_ten);
            if(excel_stream==null)
            {
                excel_stream = dbxly.GetStreamFromUrl(new Uri(new Uri(Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao2.reports"]) + b_ten);
            }
            templateDoc.Load(excel_stream);
            // The filler's failure flag is checked after construction and after Transform. Either
            // failure returns before the save, so nothing is printed.
            CExcelMLFiller filler = new CExcelMLFiller(ds, templateDoc.OuterXml);
            if (!filler.OperationFailed)
            {
                filler.Transform();
                if (filler.OperationFailed)
                {
                    foreach (string errorMsg in filler.ErrorList)
                        return;
                }
            }
            else
            {
                foreach (string errorMsg in filler.ErrorList)
                    return;
            }
            filler.ExcelMLDocument.Save(b_tenhet);

            // Excel is started and quit without opening the file. Printing is left to the helper
            // called at the end.
            Microsoft.Office.Interop.Excel.Application excel_test = new Microsoft.Office.Interop.Excel.Application();
            excel_test.UserControl = true;
            CultureInfo cultureInfo = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            Thread.CurrentThread.CurrentCulture = cultureInfo;
            excel_test.Quit();
            string tg_tenout = b_tenhet;
            string fileOut = tg_tenout;
            // Printing starts only after the save above, so the helper gets a finished file on
            // disk.
            Cthuvien.lenh.PrintExcelFile(fileOut);
        }

        //bao cao co hinh
        public static void InputExcel(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width = 0, float b_height = 0, float b_left = 0, float b_top = 0)
        {
            // Fills a template into a time-stamped file and opens it in a visible, maximized Excel
            // window with the logo on the active sheet. Position and size default to 0 so callers
            // may leave them out. If Excel cannot open or show the file, this Excel instance is
            // quit and the file is opened with the shell's default handler instead.
            string TemplateFilename = System.Windows.Forms.Application.StartupPath + "\\BC\\" + b_ten;
            b_tenout = Application.StartupPath + "\\output\\baocao" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
            string b_tenhet = b_tenout;
            XmlDocument templateDoc = new XmlDocument();
            templateDoc.XmlResolver = null;
            Stream excel_stream = dbxly.GetStreamFromUrl(new Uri(new Uri(Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao.reports"]) + b_ten);
            if (excel_stream == null)
            {
                excel_stream = dbxly.GetStreamFromUrl(new Uri(new Uri(Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao2.reports"]) + b_ten);
            }
            templateDoc.Load(excel_stream);
            // Same failure checks as the other methods. A failure returns before the save, so no
            // file is created and Excel is never started.
            CExcelMLFiller filler = new CExcelMLFiller(ds, templateDoc.OuterXml);
            if (!filler.OperationFailed)
            {
                filler.Transform();
                if (filler.OperationFailed)
                {
                    foreach (string errorMsg in filler.ErrorList)
                        return;
                }
            }
            else
            {
                foreach (string errorMsg in filler.ErrorList)
                    return;
            }
            filler.ExcelMLDocument.Save(b_tenhet);
            // Created only after the save, because Workbooks.Open below needs the finished file.
            Microsoft.Office.Interop.Excel.Application myXls = new Microsoft.Office.Interop.Excel.Application();
            string fileOut = b_tenhet;
            string win_ver = "";
            try
            {
                System.Management.ManagementObjectSearcher query = new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem");
                foreach (System.Management.ManagementObject mo in query.Get())
                {
                    if (mo["Caption"] != null)
                    {
                        win_ver = mo["Caption"].ToString();
                    }
                }
                try
                {
                    
                    // Opens the saved file with Excel's defaults for every argument except the
                    // path.
                    Microsoft.Office.Interop.Excel.Workbook wook_Excel = myXls.Workbooks.Open(fileOut, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet xlSheets = (Worksheet)wook_Excel.ActiveSheet;
                    {
                        try
                        {
                            xlSheets.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, b_left, b_top, b_width, b_height);
                        }
                        catch { }
                    }
                    // In this branch rows are auto-fitted after the picture is added. The fallback
                    // branch below does it before the picture.
                    xlSheets.Cells.Rows.AutoFit();
                    myXls.Visible = true;
                    myXls.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
                }
                catch (Exception ex)
                {
                    // Quitting first releases the Excel instance that failed. Process.Start then
                    // opens the saved file through its associated program, so the user still sees
                    // the report, but without the logo, since the picture was never saved to the
                    // file.
                    myXls.Quit();
                    System.Diagnostics.Process.Start(fileOut);
                }
            }
            catch
            {
                // Reached when the WMI query throws. It repeats the open, AutoFit, picture and
                // display, with the same shell fallback.
                try
                {
                    
                    Microsoft.Office.Interop.Excel.Workbook wook_Excel = myXls.Workbooks.Open(fileOut, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet xlSheets = (Worksheet)wook_Excel.ActiveSheet;
                    xlSheets.Cells.Rows.AutoFit();
                    {
                        try
                        {
                            xlSheets.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, b_left, b_top, b_width, b_height);
                        }
                        catch { }
                    }
                    myXls.Visible = true;
                    myXls.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
                }
                catch
                {
                    myXls.Quit();
                    System.Diagnostics.Process.Start(fileOut);
                }
            }
        }

        /// <summary>
        /// Same steps as the InputExcel with optional parameters, except that every logo parameter
        /// is required and the main branch has no row AutoFit. The fallback branch still auto-fits.
        /// </summary>
        public static void InputExcel_goc(DataSet ds, string b_ten, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
        {
            string TemplateFilename = System.Windows.Forms.Application.StartupPath + "\\BC\\" + b_ten;
            b_tenout = Application.StartupPath + "\\output\\baocao" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
            string b_tenhet = b_tenout;
            XmlDocument templateDoc = new XmlDocument();
            templateDoc.XmlResolver = null;
            Stream excel_stream = dbxly.GetStreamFromUrl(new Uri(new Uri(Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao.reports"]) + b_ten);
            if (excel_stream == null)
            {
                excel_stream = dbxly.GetStreamFromUrl(new Uri(new Uri(Application.StartupPath + "/"), System.Configuration.ConfigurationManager.AppSettings["maubaocao2.reports"]) + b_ten);
            }
            templateDoc.Load(excel_stream);
            CExcelMLFiller filler = new CExcelMLFiller(ds, templateDoc.OuterXml);
            if (!filler.OperationFailed)
            {
                filler.Transform();
                if (filler.OperationFailed)
                {
                    foreach (string errorMsg in filler.ErrorList)
                        return;
                }
            }
            else
            {
                foreach (string errorMsg in filler.ErrorList)
                    return;
            }
            // Saves to the time-stamped path already handed back through b_tenout.
            filler.ExcelMLDocument.Save(b_tenhet);
            Microsoft.Office.Interop.Excel.Application myXls = new Microsoft.Office.Interop.Excel.Application();
            string fileOut = b_tenhet;
            string win_ver = "";
            try
            {
                System.Management.ManagementObjectSearcher query = new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem");
                foreach (System.Management.ManagementObject mo in query.Get())
                {
                    if (mo["Caption"] != null)
                    {
                        win_ver = mo["Caption"].ToString();
                    }
                }
                try
                {
                    Microsoft.Office.Interop.Excel.Workbook wook_Excel = myXls.Workbooks.Open(fileOut, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet xlSheets = (Worksheet)wook_Excel.ActiveSheet;
                    {
                        try
                        {
                            xlSheets.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, b_left, b_top, b_width, b_height);
                        }
                        catch { }
                    }
                    myXls.Visible = true;
                    myXls.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
                }
                catch (Exception ex)
                {
                    // Same recovery as in InputExcel: quit the failed instance, then open the
                    // saved file through the shell without the logo.
                    myXls.Quit();
                    System.Diagnostics.Process.Start(fileOut);
                }
            }
            catch
            {
                try
                {
                    Microsoft.Office.Interop.Excel.Workbook wook_Excel = myXls.Workbooks.Open(fileOut, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet xlSheets = (Worksheet)wook_Excel.ActiveSheet;
                    // Only this fallback branch auto-fits rows in this method.
                    xlSheets.Cells.Rows.AutoFit();
                    {
                        try
                        {
                            xlSheets.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, b_left, b_top, b_width, b_height);
                        }
                        catch { }
                    }
                    myXls.Visible = true;
                    myXls.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
                }
                catch
                {
                    myXls.Quit();
                    System.Diagnostics.Process.Start(fileOut);
                }
            }
        }

        /// <summary>
        /// Overload that takes the template as a byte array instead of a name, so no configured
        /// location is searched. The rest matches InputExcel above, including AutoFit after the
        /// picture and the shell fallback.
        /// </summary>
        public static void InputExcel(DataSet ds, byte[] b_excel, string b_tmout, ref string b_tenout, string b_logo, float b_width, float b_height, float b_left, float b_top)
        {
            b_tenout = Application.StartupPath + "\\output\\baocao" + System.DateTime.Now.ToString("yyyy_MM_dd_hh_mm_ss") + ".xls";
            string b_tenhet = b_tenout;
            XmlDocument templateDoc = new XmlDocument();
            templateDoc.XmlResolver = null;
            // The bytes must hold the Excel XML template itself. A null array makes the
            // MemoryStream constructor throw after b_tenout is set but before any file is written.
            MemoryStream ms = new MemoryStream(b_excel);
            templateDoc.Load(ms);
            CExcelMLFiller filler = new CExcelMLFiller(ds, templateDoc.OuterXml);
            if (!filler.OperationFailed)
            {
                filler.Transform();
                if (filler.OperationFailed)
                {
                    foreach (string errorMsg in filler.ErrorList)
                        return;
                }
            }
            else
            {
                foreach (string errorMsg in filler.ErrorList)
                    return;
            }
            // Written to a new time-stamped path. No earlier output is removed.
            filler.ExcelMLDocument.Save(b_tenhet);
            Microsoft.Office.Interop.Excel.Application myXls = new Microsoft.Office.Interop.Excel.Application();
            string fileOut = b_tenhet;
            string win_ver = "";
            try
            {
                // Any exception here sends control to the outer catch, which auto-fits rows before
                // placing the logo.
                System.Management.ManagementObjectSearcher query = new System.Management.ManagementObjectSearcher("select * from Win32_OperatingSystem");
                foreach (System.Management.ManagementObject mo in query.Get())
                {
                    if (mo["Caption"] != null)
                    {
                        win_ver = mo["Caption"].ToString();
                    }
                }
                try
                {
                    
                    Microsoft.Office.Interop.Excel.Workbook wook_Excel = myXls.Workbooks.Open(fileOut, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet xlSheets = (Worksheet)wook_Excel.ActiveSheet;
                    {
                        try
                        {
                            xlSheets.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, b_left, b_top, b_width, b_height);
                        }
                        catch { }
                    }
                    // Auto-fitting after the picture means any row-height change happens with the
                    // logo already in place.
                    xlSheets.Cells.Rows.AutoFit();
                    myXls.Visible = true;
                    myXls.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
                }
                catch (Exception ex)
                {
                    // When opening or showing fails, the instance is quit and the saved file is
                    // handed to its associated program.
                    myXls.Quit();
                    System.Diagnostics.Process.Start(fileOut);
                }
            }
            catch
            {
                try
                {
                    
                    Microsoft.Office.Interop.Excel.Workbook wook_Excel = myXls.Workbooks.Open(fileOut, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
                    Microsoft.Office.Interop.Excel.Worksheet xlSheets = (Worksheet)wook_Excel.ActiveSheet;
                    xlSheets.Cells.Rows.AutoFit();
                    {
                        try
                        {
                            // Same logo placement as the main branch. A failure here only skips
                            // the picture.
                            xlSheets.Shapes.AddPicture(Application.StartupPath + "\\bc\\" + b_logo, Microsoft.Office.Core.MsoTriState.msoFalse, Microsoft.Office.Core.MsoTriState.msoTrue, b_left, b_top, b_width, b_height);
                        }
                        catch { }
                    }
                    myXls.Visible = true;
                    myXls.Workbooks[1].Windows[1].WindowState = XlWindowState.xlMaximized;
                }
                catch
                {
                    // Last resort in the fallback branch: quit Excel and open the saved file
                    // through the shell.
                    myXls.Quit();
                    System.Diagnostics.Process.Start(fileOut);
                }
            }
        }
    }
}
