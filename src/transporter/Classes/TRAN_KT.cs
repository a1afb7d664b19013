using System.Data;
using Cthuvien;

namespace transporter.Classes
{
    public static class TRAN_KT
    {
        /// <summary>
        /// The postal code of a province named by its code, name or postal code; an empty or undeclared one is returned as given.
        /// </summary>
        public static string ma_tinh_bchinh(string b_tinh)
        {
            if (b_tinh == null || b_tinh.Trim() == "") return "";
            DataTable b_dt = dbsql.Fdt_LKE(b_tinh.Trim(), "CPN_MA_TINH_MA_BCHINH");
            return b_dt.Rows.Count > 0 ? b_dt.Rows[0][0].ToString() : b_tinh;
        }
    }
}
