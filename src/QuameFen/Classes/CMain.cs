/*
 * Passes table name ht_ma_nsd_nv, column list "*", the user code and "nsd=" to lenh.Fdt_MA_XEM,
 * keeping the result locally.
 */
using System.Data;
using Cthuvien;
using System.Windows.Forms;


namespace QuameFen.Classes
{
    class CMain
    {
        public static void P_NSD(string b_ma_dvi,string b_nsd, string pas)
        {
            DataTable dtNSD = lenh.Fdt_MA_XEM("ht_ma_nsd_nv", "*", b_nsd, "nsd=", "");
           
        }

    }

}
