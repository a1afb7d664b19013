using System.Data;
using Cthuvien;

namespace QuameFen.Classes
{
    public static class khaithac
    {
        /// <summary>
        /// BC 28: the statements of one day (int yyyymmdd), with their bags, bills and weight.
        /// </summary>
        public static DataTable BC_28(int b_ngay)
        {
            return dbsql.Fdt_LKE(new object[] { b_ngay, b_ngay, "" }, "CPN_BC28");
        }
    }
}
