/*
 * Reads one worksheet of an Excel workbook into a DataTable supplied by the caller, using the Jet
 * OLE DB provider obtained through DbProviderFactories.
 */
using Cthuvien;
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;





namespace QuameFen.Classes
{
    public class Excel
    {       
        public static void P_DOC_EXCEL(string b_file_temp, ref DataTable b_dt, string b_ten_sheet)
        {
            // HDR=YES takes column names from the sheet's first row. IMEX=1 asks the driver to
            // read columns of mixed types as text.
            string connectionString = string.Format("Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};"
                                  + "Extended Properties=\"Excel 8.0;HDR=YES;IMEX=1\"",
                b_file_temp);
            System.Data.Common.DbProviderFactory dbfactory
                = System.Data.Common.DbProviderFactories.GetFactory("System.Data.OleDb");
            using (System.Data.Common.DbConnection dbcon = dbfactory.CreateConnection())
            {
                dbcon.ConnectionString = connectionString;
                using (System.Data.Common.DbCommand dbcmd = dbcon.CreateCommand())
                {
                    try
                    {
                        dbcon.Open();
                        // A worksheet is addressed as [name$]. Trimming the name and removing ]
                        // keeps it inside the brackets, so " Data " becomes [Data$].
                        dbcmd.CommandText = string.Format("SELECT * FROM [{0}$]", b_ten_sheet.Trim().Replace("]", ""));
                        System.Data.Common.DbDataReader dbr = dbcmd.ExecuteReader();
                        // Load adds the reader's rows to b_dt, so any rows already in b_dt are
                        // kept.
                        b_dt.Load(dbr);
                    }
                    catch { throw; }
                    finally
                    {
                        // Close runs even when Open or the query throws, and the exception is
                        // rethrown to the caller unchanged.
                        dbcon.Close();
                    }
                }
            }
        }
      
    }
}
