using System;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Cthuvien
{
    /// <summary>Conversions: dates dd/MM/yyyy to yyyyMMdd and back, numbers to text with thousands separators and back.</summary>
    public static class chuyen
    {
        static readonly CultureInfo b_vh = CultureInfo.InvariantCulture;
        const int b_ngay_trong = 30000101;   // the empty date

        /// <summary>"dd/MM/yyyy" to int yyyyMMdd; an empty or wrong date gives 30000101.</summary>
        public static int CNG_SO(string b_ngay)
        {
            return int.Parse(CNG_CSO(b_ngay));
        }
        /// <summary>"dd/MM/yyyy" to "yyyyMMdd"; an empty or wrong date gives "30000101".</summary>
        public static string CNG_CSO(string b_ngay)
        {
            DateTime b_d;
            string b_s = (b_ngay ?? "").Replace(" ", "");
            if (!DateTime.TryParseExact(b_s, new[] { "dd/MM/yyyy", "d/M/yyyy" }, b_vh, DateTimeStyles.None, out b_d))
                return b_ngay_trong.ToString();
            return b_d.ToString("yyyyMMdd", b_vh);
        }
        /// <summary>"yyyyMMdd" to "dd/MM/yyyy"; the empty date and blank text give "".</summary>
        public static string CSO_CNG(string b_so)
        {
            DateTime b_d;
            string b_s = (b_so ?? "").Trim();
            if (b_s == b_ngay_trong.ToString() || !DateTime.TryParseExact(b_s, "yyyyMMdd", b_vh, DateTimeStyles.None, out b_d))
                return "";
            return b_d.ToString("dd/MM/yyyy", b_vh);
        }

        /// <summary>Number to text with thousands separators and b_tp decimals.</summary>
        public static string SO_CSO(double b_so, int b_tp)
        {
            return b_so.ToString("#,##0" + (b_tp > 0 ? "." + new string('0', b_tp) : ""), b_vh);
        }
        /// <summary>Numeric text to text with thousands separators: b_tp decimals, or with -1 the decimals the value has.</summary>
        public static string CH_CSO(string b_so)
        {
            return CH_CSO(b_so, -1);
        }
        public static string CH_CSO(string b_so, int b_tp)
        {
            double b_n;
            if (!double.TryParse((b_so ?? "").Replace(",", "").Trim(), NumberStyles.Float, b_vh, out b_n))
                return b_so;
            return b_tp < 0 ? b_n.ToString("#,##0.##########", b_vh) : SO_CSO(b_n, b_tp);
        }
        /// <summary>Text with thousands separators to a number; blank text gives 0, other text throws.</summary>
        public static double CSO_SO(string b_so)
        {
            string b_s = (b_so ?? "").Replace(",", "").Trim();
            return b_s == "" ? 0 : double.Parse(b_s, NumberStyles.Float, b_vh);
        }

        public static string OBJ_S(object b_obj)
        {
            return b_obj == null || b_obj is DBNull ? "" : Convert.ToString(b_obj, b_vh);
        }
        /// <summary>Value to a number; null, DBNull and blank text give 0, text that is no number throws.</summary>
        public static double OBJ_N(object b_obj)
        {
            if (b_obj is string || b_obj is char) return CSO_SO(b_obj.ToString());
            return b_obj == null || b_obj is DBNull ? 0 : Convert.ToDouble(b_obj, b_vh);
        }
        public static int OBJ_I(object b_obj)
        {
            return Convert.ToInt32(OBJ_N(b_obj));
        }

        static readonly string[] b_chu_so = { "không", "một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín" };
        static readonly string[] b_hang = { "", " nghìn", " triệu", " tỷ", " nghìn tỷ", " triệu tỷ" };

        /// <summary>Amount in Vietnamese words followed by the unit, e.g. "Một trăm linh năm nghìn đồng".</summary>
        public static string Fs_SO_CHU(string b_ma_nt, string b_so, string b_dvi)
        {
            double b_n = Math.Round(CSO_SO(b_so), b_ma_nt == "VND" ? 0 : 2, MidpointRounding.AwayFromZero);
            long b_nguyen = (long)Math.Truncate(Math.Abs(b_n));
            int b_le = (int)Math.Round((Math.Abs(b_n) - b_nguyen) * 100);
            string b_chu = Fs_DOC(b_nguyen);
            if (b_le > 0) b_chu += " phẩy " + Fs_DOC(b_le);
            if (b_n < 0) b_chu = "âm " + b_chu;
            b_chu = (b_chu + " " + b_dvi).Trim();
            return char.ToUpper(b_chu[0]) + b_chu.Substring(1);
        }
        static string Fs_DOC(long b_so)
        {
            if (b_so == 0) return b_chu_so[0];
            StringBuilder b_kq = new StringBuilder();
            int b_nhom = 0;
            while (b_so > 0)
            {
                int b_ba = (int)(b_so % 1000);
                b_so /= 1000;
                if (b_ba > 0)
                    b_kq.Insert(0, " " + Fs_DOC_BA(b_ba, b_so > 0) + b_hang[b_nhom]);
                b_nhom++;
            }
            return b_kq.ToString().Trim();
        }
        // Three digits; b_du: a higher group stands before, so "không trăm" and "linh" are read.
        static string Fs_DOC_BA(int b_ba, bool b_du)
        {
            int b_tram = b_ba / 100, b_chuc = b_ba / 10 % 10, b_dv = b_ba % 10;
            StringBuilder b_kq = new StringBuilder();
            if (b_tram > 0 || b_du) b_kq.Append(b_chu_so[b_tram] + " trăm");
            if (b_chuc > 1) b_kq.Append(" " + b_chu_so[b_chuc] + " mươi");
            else if (b_chuc == 1) b_kq.Append(" mười");
            else if (b_dv > 0 && b_kq.Length > 0) b_kq.Append(" linh");
            if (b_dv == 1 && b_chuc > 1) b_kq.Append(" mốt");
            else if (b_dv == 5 && b_chuc > 0) b_kq.Append(" lăm");
            else if (b_dv == 4 && b_chuc > 1) b_kq.Append(" tư");
            else if (b_dv > 0) b_kq.Append(" " + b_chu_so[b_dv]);
            return b_kq.ToString().Trim();
        }

        /// <summary>Decodes the \uXXXX escapes of a JSON text into the characters.</summary>
        public static string toUnicode(string b_chuoi)
        {
            return Regex.Replace(b_chuoi ?? "", @"\\u([0-9a-fA-F]{4})", m => ((char)Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
        }

        /// <summary>Text for a Code 128 barcode font: start character, data, checksum, stop character.</summary>
        public static string EncodeToCode128(string b_chuoi, char b_bo)
        {
            StringBuilder b_kq = new StringBuilder();
            int b_tong, b_vi = 1;
            if (b_bo == 'C' && Regex.IsMatch(b_chuoi, "^[0-9]+$"))
            {
                string b_s = b_chuoi.Length % 2 == 1 ? "0" + b_chuoi : b_chuoi;
                b_tong = 105;
                b_kq.Append(Fc_MA(105));
                for (int i = 0; i < b_s.Length; i += 2, b_vi++)
                {
                    int b_gt = int.Parse(b_s.Substring(i, 2));
                    b_tong += b_gt * b_vi;
                    b_kq.Append(Fc_MA(b_gt));
                }
            }
            else
            {
                int b_dau = b_bo == 'A' ? 103 : 104;   // set B also for text that set C cannot hold
                b_tong = b_dau;
                b_kq.Append(Fc_MA(b_dau));
                foreach (char c in b_chuoi)
                {
                    int b_gt = b_bo == 'A' && c < 32 ? c + 64 : c - 32;
                    b_tong += b_gt * b_vi++;
                    b_kq.Append(Fc_MA(b_gt));
                }
            }
            b_kq.Append(Fc_MA(b_tong % 103));
            b_kq.Append(Fc_MA(106));
            return b_kq.ToString();
        }
        // The character that a Code 128 font draws for a symbol value.
        static char Fc_MA(int b_gt)
        {
            return (char)(b_gt == 0 ? 194 : b_gt < 95 ? b_gt + 32 : b_gt < 103 ? b_gt + 100 : b_gt + 105);
        }
    }
}
