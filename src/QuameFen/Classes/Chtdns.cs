/*
 * Keeps connection entries in htdns.xml, beside the executable, keyed by the dns field, through
 * the lxml helpers. P_NHAP stores an entry's ten fields as parallel name and value arrays, and
 * P_XOA removes an entry by dns. Fdt_LKE loads the whole file as a table, and P_TIM searches that
 * table for one dns value.
 */
using System.Data;
using Cthuvien;
using System.Windows.Forms;


namespace QuameFen.Classes
{
       class Chtdns
    {

       public static void P_NHAP(string b_dns,string b_ten,string b_ma_dvi,string b_IP,
           string b_port, string b_db, string b_loai, string b_dbo, string b_nsd, string b_pas)
       {            
                        lxml.P_MA_NH_DNS
                        (Application.StartupPath + "\\htdns.xml",
             new string[] { "dns", "ten", "ma_dvi", "ip", "port", "db", "loai", "dbo", "nsd", "pas" },
             new string[] { b_dns, b_ten, b_ma_dvi, b_IP, b_port, b_db, b_loai, b_dbo, b_nsd, b_pas });
       }
       public static void P_XOA(string b_ma)
       {
           lxml.P_MA_XOA(Application.StartupPath + "\\htdns.xml", "dns", b_ma);
       }
       /// <summary>
       /// The b_ma argument is not used, so every entry in the file is returned.
       /// </summary>
       public static DataTable Fdt_LKE(string b_ma)
       {
           return lxml.P_XmlLKe(Application.StartupPath + "\\htdns.xml");
       }
       public static DataRow P_TIM(string b_ma)
       {
           DataTable dt = Fdt_LKE(b_ma);
           int i=bang.Fi_TIM_ROW(dt, "dns", b_ma);
           // A negative index means no row has that dns, so the caller receives null.
           if (i < 0)
               return null; else
           return dt.Rows[i];          
           
       }
    }
}
