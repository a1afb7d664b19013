/*
 * Static wrappers pass parameter listing, a single lookup by code, and saving to dbsql using the
 * names PHT_THAMSO_XEM and PHT_THAMSO_NH. The save turns the table into XML first.
 */
using System.Data;
using Cthuvien;

namespace transporter
{
    public class cht_thamso
    {
        public static DataTable Fdt_LKE()
        {
            return dbsql.Fdt_LKE("", "PHT_THAMSO_XEM");
        }
        public static object Fobj_LKE(string b_ma)
        {
            return dbsql.Fobj_LKE(new object[] { b_ma }, "PHT_THAMSO_XEM");
        }
        public static void P_NHAP(DataTable b_dt)
        {
            dbsql.P_GOIHAM(dbsql.Fxml_XML(b_dt), "PHT_THAMSO_NH");
        }
    }
}
