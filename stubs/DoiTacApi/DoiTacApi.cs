// Stand-in for two outside servers the manifest screens call: the partners' order web API that bke_kh_temp and
// bke_kh_temp_141 read (?json=neon/getsessionid, then neon/meltavo or neon/spttranfer with the session id), and the
// couriers' app notification server that Cthuvien.api.P_CALL_API_APP sends to (/api/thinItems/<notice>).
// Usage: DoiTacApi.exe <port> <orders.json> <user> <password>. The orders file is a JSON array of the partner's orders,
// written in the partner's own form ({"phone":"...","thoigianyc":"yyyy-MM-dd HH:mm","orderid":1,"status":0,"note":"..."});
// a session is given only for the user and password named; notices are kept, one a line, in notices.log beside the orders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

static class DoiTacApi
{
    static readonly HashSet<string> phien = new HashSet<string>();

    static void Main(string[] a)
    {
        HttpListener nghe = new HttpListener();
        nghe.Prefixes.Add("http://127.0.0.1:" + a[0] + "/");
        nghe.Start();
        while (true)
        {
            HttpListenerContext c = nghe.GetContext();
            string tl;
            try { tl = Tra_loi(c.Request, a); c.Response.StatusCode = tl == null ? 403 : 200; }
            catch (Exception e) { tl = e.Message; c.Response.StatusCode = 500; }
            byte[] b = Encoding.UTF8.GetBytes(tl ?? "");
            c.Response.ContentType = "application/json; charset=utf-8";
            c.Response.OutputStream.Write(b, 0, b.Length);
            c.Response.Close();
        }
    }

    static string Tra_loi(HttpListenerRequest r, string[] a)
    {
        string duong = Uri.UnescapeDataString(r.Url.AbsolutePath);
        if (duong.StartsWith("/api/thinItems/"))
        {
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(Path.GetFullPath(a[1])), "notices.log"),
                DateTime.Now.ToString("s") + " " + duong.Substring(15) + Environment.NewLine);
            return "{\"status\":\"ok\"}";
        }
        string lenh = r.QueryString["json"];
        if (lenh == "neon/getsessionid")
        {
            if (r.QueryString["username"] != a[2] || r.QueryString["password"] != a[3]) return null;
            string id = Guid.NewGuid().ToString("N");
            phien.Add(id);
            return "{\"sessionid\":\"" + id + "\"}";
        }
        if ((lenh == "neon/meltavo" || lenh == "neon/spttranfer") && phien.Contains(r.QueryString["sessionid"] ?? ""))
        {
            // The orders in the file's order, from offset, at most limit of them.
            MatchCollection don = Regex.Matches(File.ReadAllText(a[1]), @"\{[^{}]*\}");
            int tu = int.Parse(r.QueryString["offset"] ?? "0"), so = int.Parse(r.QueryString["limit"] ?? "100");
            List<string> kq = new List<string>();
            for (int i = tu; i < don.Count && kq.Count < so; i++) kq.Add(don[i].Value);
            return "{\"data\":[" + string.Join(",", kq) + "]}";
        }
        return null;
    }
}
