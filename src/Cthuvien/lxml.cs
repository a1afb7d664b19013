using System.Data;
using System.IO;

namespace Cthuvien
{
    /// <summary>A table kept in a small XML file (the server list htdns.xml): read, add or change a record, delete one.</summary>
    public static class lxml
    {
        public static DataTable P_XmlLKe(string b_file)
        {
            DataSet b_ds = new DataSet();
            if (File.Exists(b_file)) b_ds.ReadXml(b_file);
            return b_ds.Tables.Count > 0 ? b_ds.Tables[0] : new DataTable("Table");
        }
        /// <summary>Adds the record, or changes the one whose first column holds the same key.</summary>
        public static void P_MA_NH_DNS(string b_file, string[] b_cot, string[] b_gtri)
        {
            DataTable b_dt = P_XmlLKe(b_file);
            foreach (string b_c in b_cot)
                if (!b_dt.Columns.Contains(b_c)) b_dt.Columns.Add(b_c, typeof(string));
            int b_i = bang.Fi_TIM_ROW(b_dt, b_cot[0], b_gtri[0]);
            DataRow b_r = b_i < 0 ? b_dt.Rows.Add() : b_dt.Rows[b_i];
            for (int i = 0; i < b_cot.Length; i++) b_r[b_cot[i]] = b_gtri[i];
            P_GHI(b_dt, b_file);
        }
        /// <summary>Deletes the records whose column b_cot holds b_ma.</summary>
        public static void P_MA_XOA(string b_file, string b_cot, string b_ma)
        {
            DataTable b_dt = P_XmlLKe(b_file);
            if (!b_dt.Columns.Contains(b_cot)) return;
            bang.P_BO_HANG(ref b_dt, b_cot, b_ma);
            P_GHI(b_dt, b_file);
        }
        static void P_GHI(DataTable b_dt, string b_file)
        {
            if (b_dt.DataSet == null) new DataSet().Tables.Add(b_dt);
            b_dt.DataSet.WriteXml(b_file);
        }
    }

    public static class kytu
    {
        /// <summary>Null gives "", other text stays.</summary>
        public static string C_NVL(string b_chuoi)
        {
            return b_chuoi ?? "";
        }
    }
}
