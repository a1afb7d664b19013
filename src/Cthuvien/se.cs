using System;
using System.Data;
using Npgsql;

namespace Cthuvien
{
    /// <summary>The session: the server, unit and user chosen at login, and the lookup tables the forms read.</summary>
    public static class se
    {
        /// <summary>The user and unit of the session; a new one carries the session's current values.</summary>
        public class se_nsd
        {
            public string ma_dvi, ten_dvi, dchi_dvi, ma_ct, nsd, ten, kvuc, ip, ten_sv, ten_db, ten_dbo;

            public se_nsd()
            {
                se_nsd b_ht = b_nsd_ht ?? b_trong;
                ma_dvi = b_ht.ma_dvi; ten_dvi = b_ht.ten_dvi; dchi_dvi = b_ht.dchi_dvi; ma_ct = b_ht.ma_ct;
                nsd = b_ht.nsd; ten = b_ht.ten; kvuc = b_ht.kvuc;
                ip = b_ht.ip; ten_sv = b_ht.ten_sv; ten_db = b_ht.ten_db; ten_dbo = b_ht.ten_dbo;
            }
            internal se_nsd(bool b_rong) { }
        }

        static readonly se_nsd b_trong = new se_nsd(true) { ma_dvi = "", ten_dvi = "", dchi_dvi = "", ma_ct = "", nsd = "", ten = "", kvuc = "", ip = "", ten_sv = "", ten_db = "", ten_dbo = "" };
        static se_nsd b_nsd_ht;
        // The unit and user that dbsql hands to the functions as qf.ma_dvi and qf.nsd.
        internal static string b_ma_dvi, b_nsd;

        public static DataTable b_dt_ma_kh, b_dt_tinh, b_dt_cbo, b_dt_sp, b_dt_sk, b_dt_huyen, b_dt_dvi, b_dt_phong_kh, dv_gt, b_dt_dv;
        public static string b_bc_goc_url;

        /// <summary>The user and unit of the session; throws when nobody has logged in.</summary>
        public static se_nsd Fse_KTRA()
        {
            if (b_nsd_ht == null) throw new Exception("loi:Chưa đăng nhập:loi");
            return new se_nsd();
        }

        /// <summary>Login, first step: the server of an htdns.xml entry (ip, port, db, nsd, pas); the user becomes the session's
        /// user only through P_VAO; till then (and after a refused password) the session stays as it was.</summary>
        public static void P_KET_NOI(DataRow b_dns)
        {
            dbsql.b_ket_noi = Fs_KET_NOI(b_dns);
        }

        static string Fs_KET_NOI(DataRow b_dns)
        {
            NpgsqlConnectionStringBuilder b_kn = new NpgsqlConnectionStringBuilder
            {
                Host = chuyen.OBJ_S(b_dns["ip"]),
                Database = chuyen.OBJ_S(b_dns["db"]),
                Username = chuyen.OBJ_S(b_dns["nsd"]),
                Password = chuyen.OBJ_S(b_dns["pas"])
            };
            if (chuyen.OBJ_S(b_dns["port"]) != "") b_kn.Port = chuyen.OBJ_I(b_dns["port"]);
            return b_kn.ConnectionString;
        }

        /// <summary>Runs b_viec on the server of another htdns.xml entry, as the same unit and user, then comes back.</summary>
        public static void P_MAY_KHAC(DataRow b_dns, Action b_viec)
        {
            string b_cu = dbsql.b_ket_noi;
            dbsql.b_ket_noi = Fs_KET_NOI(b_dns);
            try { b_viec(); }
            finally { dbsql.b_ket_noi = b_cu; }
        }

        /// <summary>Login, second step, after the password was checked: Tables[0] is the user's row (ma_dvi, ten_dvi, dchi_dvi,
        /// ma_ct, nsd, ten, kvuc); then customers, provinces, units, staff, products, districts, customer departments, services.</summary>
        public static void P_VAO(DataRow b_dns, DataSet b_ds)
        {
            DataRow b_r = b_ds.Tables[0].Rows[0];
            b_nsd_ht = new se_nsd(true)
            {
                ma_dvi = chuyen.OBJ_S(b_r["ma_dvi"]), ten_dvi = chuyen.OBJ_S(b_r["ten_dvi"]), dchi_dvi = chuyen.OBJ_S(b_r["dchi_dvi"]),
                ma_ct = chuyen.OBJ_S(b_r["ma_ct"]), nsd = chuyen.OBJ_S(b_r["nsd"]), ten = chuyen.OBJ_S(b_r["ten"]), kvuc = chuyen.OBJ_S(b_r["kvuc"]),
                ip = chuyen.OBJ_S(b_dns["ip"]), ten_sv = chuyen.OBJ_S(b_dns["dns"]), ten_db = chuyen.OBJ_S(b_dns["db"]), ten_dbo = chuyen.OBJ_S(b_dns["dbo"])
            };
            b_ma_dvi = b_nsd_ht.ma_dvi;
            b_nsd = b_nsd_ht.nsd;
            DataTable[] b_bang = new DataTable[9];
            for (int i = 1; i < b_ds.Tables.Count && i < 9; i++) b_bang[i] = b_ds.Tables[i];
            b_dt_ma_kh = b_bang[1]; b_dt_tinh = b_bang[2]; b_dt_dvi = b_bang[3]; b_dt_cbo = b_bang[4];
            b_dt_sp = b_bang[5]; b_dt_huyen = b_bang[6]; b_dt_phong_kh = b_bang[7]; b_dt_dv = b_bang[8];
            b_dt_sk = null;
        }
    }
}
