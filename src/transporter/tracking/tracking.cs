using System.Net;
using System.Text;

namespace transporter.tracking
{
    /// <summary>The tracking service's client: GetResponse reads an address with a plain HTTP GET.</summary>
    public class tracking
    {
        public string GetResponse(string url)
        {
            using (WebClient wc = new WebClient())
            {
                wc.Encoding = Encoding.UTF8;
                return wc.DownloadString(url);
            }
        }
    }
}
