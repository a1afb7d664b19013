using System;
using System.Configuration;
using System.IO;
using System.Net;

namespace Cthuvien
{
    /// <summary>Files reached by address: report templates read from a server or a folder, and saved beside the program.</summary>
    public static class dbxly
    {
        /// <summary>The content at the address (http:// or file://), or null when it cannot be read.</summary>
        public static Stream GetStreamFromUrl(string b_url)
        {
            try
            {
                using (WebClient b_wc = new WebClient())
                    return new MemoryStream(b_wc.DownloadData(b_url));
            }
            catch (Exception)
            {
                return null;
            }
        }
        public static void SaveStreamToFile(string b_file, Stream b_stream)
        {
            string b_thu_muc = Path.GetDirectoryName(b_file);
            if (!string.IsNullOrEmpty(b_thu_muc)) Directory.CreateDirectory(b_thu_muc);
            using (FileStream b_fs = File.Create(b_file)) b_stream.CopyTo(b_fs);
        }
    }

    /// <summary>Notices to the couriers' app.</summary>
    public static class api
    {
        /// <summary>Sends the notice (its address path) to the app server that the exe's appSettings "api_app" names; a failed
        /// notice does not stop the work that sent it. Without the setting nothing is sent.</summary>
        public static void P_CALL_API_APP(string b_url)
        {
            string b_may = ConfigurationManager.AppSettings["api_app"];
            if (string.IsNullOrEmpty(b_may)) return;
            try
            {
                using (WebClient b_wc = new WebClient())
                    b_wc.DownloadString(new Uri(new Uri(b_may), new Uri(b_url).PathAndQuery));
            }
            catch (WebException) { }
        }
    }

    /// <summary>Charts: named by an alias in the program, nothing of it is used.</summary>
    public static class DChart { }
}

namespace Cthuvien.main { static class ten_mien { } }
namespace Cthuvien.bng { static class ten_mien { } }
