/*
 * Runs PostgreSQL functions by name and returns what they give as DataTables, a DataSet, a single
 * value or nothing. Each database call goes through P_LAM, which opens a new connection from
 * b_ket_noi, stores the session's unit and user in the qf settings, then runs the work on that
 * connection. Fcmd_TAO builds "select * from name(@p0, @p1, …)" and P_THAMSO binds each value as
 * text, while Fdt_CHAY reads either one plain result or a list of refcursors and Fdt_DOC copies
 * each result into a DataTable. b_ket_noi must be set before the first call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using Npgsql;
using NpgsqlTypes;

namespace Cthuvien
{
    /// <summary>Database calls: each runs the PostgreSQL function named b_lenh with the parameters in order.</summary>
    public static class dbsql
    {
        /// <summary>
        /// Connection string; while it is null or empty every call throws in P_LAM before a
        /// connection is opened.
        /// </summary>
        internal static string b_ket_noi;

        public static DataTable Fdt_LKE(string b_lenh)
        {
            return Fdt_LKE(null, b_lenh);
        }
        public static DataTable Fdt_LKE(object b_thamso, string b_lenh)
        {
            List<DataTable> b_kq = Fdt_CHAY(b_thamso, b_lenh);
            // The list is empty only when the function returned a refcursor column with no rows;
            // an empty table then stands in.
            return b_kq.Count > 0 ? b_kq[0] : new DataTable();
        }
        public static DataSet Fds_LKE(object b_thamso, string b_lenh)
        {
            DataSet b_ds = new DataSet();
            foreach (DataTable b_dt in Fdt_CHAY(b_thamso, b_lenh)) b_ds.Tables.Add(b_dt);
            return b_ds;
        }
        public static DataTable Fdt_LK_DR(object[] b_thamso, string b_lenh)
        {
            return Fdt_LKE(b_thamso, b_lenh);
        }
        public static DataTable Fdt_LK_RD(string b_lenh)
        {
            return Fdt_LKE(null, b_lenh);
        }
        public static object Fobj_LKE(object[] b_thamso, string b_lenh)
        {
            DataTable b_dt = Fdt_LKE(b_thamso, b_lenh);
            // Null when there is no row or no column; a database null in the first cell comes back
            // as DBNull, not null.
            return b_dt.Rows.Count > 0 && b_dt.Columns.Count > 0 ? b_dt.Rows[0][0] : null;
        }
        public static void P_GOIHAM(object b_thamso, string b_lenh)
        {
            P_LAM(b_cn =>
            {
                using (NpgsqlCommand b_cmd = Fcmd_TAO(b_cn, b_thamso, b_lenh)) b_cmd.ExecuteNonQuery();
                // The 0 only gives P_LAM's generic work a result.
                return 0;
            });
        }
        public static string Fxml_XML(DataTable b_dt)
        {
            return bang.bang_xml(b_dt);
        }

        /// <summary>A select that is not a function (lenh.Fdt_MA_XEM); values go as parameters.</summary>
        internal static DataTable Fdt_SQL(string b_sql, params object[] b_gtri)
        {
            return P_LAM(b_cn =>
            {
                using (NpgsqlCommand b_cmd = new NpgsqlCommand(b_sql, b_cn))
                {
                    P_THAMSO(b_cmd, b_gtri);
                    using (NpgsqlDataReader b_dr = b_cmd.ExecuteReader()) return Fdt_DOC(b_dr);
                }
            });
        }

        // Runs the function in one transaction; a result of refcursors is fetched cursor by cursor, one table each.
        static List<DataTable> Fdt_CHAY(object b_thamso, string b_lenh)
        {
            return P_LAM(b_cn =>
            {
                List<DataTable> b_kq = new List<DataTable>();
                List<string> b_con_tro = new List<string>();
                using (NpgsqlTransaction b_tr = b_cn.BeginTransaction())
                {
                    using (NpgsqlCommand b_cmd = Fcmd_TAO(b_cn, b_thamso, b_lenh))
                    using (NpgsqlDataReader b_dr = b_cmd.ExecuteReader())
                    {
                        // A function returning refcursors yields one column of type refcursor,
                        // each row a cursor name; the names are fetched only after this reader is
                        // disposed, because the connection holds one open reader at a time.
                        if (b_dr.FieldCount == 1 && b_dr.GetDataTypeName(0) == "refcursor")
                            while (b_dr.Read()) b_con_tro.Add(b_dr.GetString(0));
                        else
                            b_kq.Add(Fdt_DOC(b_dr));
                    }
                    foreach (string b_ten in b_con_tro)
                        using (NpgsqlCommand b_cmd = new NpgsqlCommand("fetch all in \"" + b_ten.Replace("\"", "\"\"") + "\"", b_cn, b_tr))
                        using (NpgsqlDataReader b_dr = b_cmd.ExecuteReader())
                            b_kq.Add(Fdt_DOC(b_dr));
                    b_tr.Commit();
                }
                return b_kq;
            });
        }

        // Opens a connection with the session's unit and user as qf.ma_dvi and qf.nsd; a PostgreSQL error keeps its own text.
        static T P_LAM<T>(Func<NpgsqlConnection, T> b_viec)
        {
            if (string.IsNullOrEmpty(b_ket_noi)) throw new Exception("loi:Chưa kết nối máy chủ:loi");
            try
            {
                using (NpgsqlConnection b_cn = new NpgsqlConnection(b_ket_noi))
                {
                    b_cn.Open();
                    // With false as the third argument, set_config keeps both values for the whole
                    // connection rather than only the current transaction, so functions run later
                    // on it can read them.
                    using (NpgsqlCommand b_cmd = new NpgsqlCommand("select set_config('qf.ma_dvi', @p0, false), set_config('qf.nsd', @p1, false)", b_cn))
                    {
                        P_THAMSO(b_cmd, new object[] { se.b_ma_dvi ?? "", se.b_nsd ?? "" });
                        b_cmd.ExecuteNonQuery();
                    }
                    return b_viec(b_cn);
                }
            }
            catch (PostgresException b_loi)
            {
                // Only the server's message text is passed on; the PostgresException stays as the
                // inner exception.
                throw new Exception(b_loi.MessageText, b_loi);
            }
        }

        static NpgsqlCommand Fcmd_TAO(NpgsqlConnection b_cn, object b_thamso, string b_lenh)
        {
            // An object[] is spread into parameters, any other single value becomes one parameter,
            // null gives none; e.g. new object[] { "A", 5 } makes "select * from name(@p0, @p1)".
            object[] b_gtri = b_thamso == null ? new object[0] : b_thamso as object[] ?? new object[] { b_thamso };
            string[] b_ten = new string[b_gtri.Length];
            for (int i = 0; i < b_gtri.Length; i++) b_ten[i] = "@p" + i;
            NpgsqlCommand b_cmd = new NpgsqlCommand("select * from " + b_lenh + "(" + string.Join(", ", b_ten) + ")", b_cn);
            P_THAMSO(b_cmd, b_gtri);
            return b_cmd;
        }

        // Values go as text of type unknown, so PostgreSQL takes the function's own parameter types.
        static void P_THAMSO(NpgsqlCommand b_cmd, object[] b_gtri)
        {
            for (int i = 0; i < b_gtri.Length; i++)
            {
                object b_gt = b_gtri[i];
                // A value of 5 is sent as the text "5", a date as its invariant-culture text; null
                // and DBNull go as SQL null.
                b_cmd.Parameters.Add(new NpgsqlParameter("p" + i, NpgsqlDbType.Unknown)
                {
                    Value = b_gt == null || b_gt is DBNull ? (object)DBNull.Value : Convert.ToString(b_gt, CultureInfo.InvariantCulture)
                });
            }
        }

        static DataTable Fdt_DOC(NpgsqlDataReader b_dr)
        {
            DataTable b_dt = new DataTable();
            for (int i = 0; i < b_dr.FieldCount; i++)
                b_dt.Columns.Add(b_dr.GetName(i), b_dr.GetFieldType(i) ?? typeof(object));
            object[] b_hang = new object[b_dr.FieldCount];
            while (b_dr.Read())
            {
                // The same array is refilled for each row; Rows.Add copies its values into a new
                // row, so reusing the buffer is harmless.
                b_dr.GetValues(b_hang);
                b_dt.Rows.Add(b_hang);
            }
            return b_dt;
        }
    }
}
