// Stand-in for the program's web servers (not the real services): one HttpListener on 127.0.0.1:8090 (WEB_STUB_PORT)
// answering every address of Config/SysConfig.xml from its folder (WEB_STUB_SITE, default "site" beside this exe),
// made on first start: users.txt (accounts; sign-in refuses all others), apps/ (one apk per app, a text file with
// package=, versionName=, appName= and optional step= lines), push.txt (apps pushed to a user), exclusive/<brand>.txt
// (a model's exclusive apps), blacklist.txt, scan.json, yunguan.txt, drivers.json, update/ (UpdateList.xml and the
// files it lists). Reports and callbacks the program sends are appended to reports.log.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WebStub
{
    public static class Program
    {
        static string Site = Environment.GetEnvironmentVariable("WEB_STUB_SITE") ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site");
        static string Base;

        static int Main(string[] args)
        {
            string port = Environment.GetEnvironmentVariable("WEB_STUB_PORT") ?? "8090";
            Base = "http://127.0.0.1:" + port;
            Ensure();
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(Base + "/");
            listener.Start();
            Console.WriteLine("web stand-in on {0}, site {1}", Base, Site);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                Console.WriteLine(context.Request.Url.PathAndQuery);
                try
                {
                    Serve(context);
                }
                catch (Exception ex)
                {
                    Send(context, 500, "text/plain", Encoding.UTF8.GetBytes(ex.Message));
                }
            }
        }

        static string F(string name) { return Path.Combine(Site, name); }

        /// <summary>Makes the site folder with a few items on first start.</summary>
        static void Ensure()
        {
            if (File.Exists(F("users.txt")))
            {
                return;
            }
            Directory.CreateDirectory(F("apps"));
            Directory.CreateDirectory(F("exclusive"));
            Directory.CreateDirectory(F("update"));
            File.WriteAllText(F("users.txt"), "# name password userid provinceId cityId areaId hallId\ntest 123456 10001 1 10 100 1000\n");
            File.WriteAllText(F("apps/1001.apk"), "package=com.example.notes\nversionName=1.0\nappName=Notes\nstep=1\n");
            File.WriteAllText(F("apps/1002.apk"), "package=com.example.weather\nversionName=2.1\nappName=Weather\n");
            File.WriteAllText(F("apps/1003.apk"), "package=com.example.reader\nversionName=3.0\nappName=Reader\nstep=2\n");
            File.WriteAllText(F("push.txt"), "# userid appId installSource\n10001 1002 New_Product\n");
            File.WriteAllText(F("exclusive/Stub Phone.txt"), "1001\n1003\n");
            File.WriteAllText(F("blacklist.txt"), "# packageName appName windowOnoff\ncom.example.adware Adware 1\n");
            File.WriteAllText(F("yunguan.txt"), "# provinceId cityId areaId hallId channelId appId... (none: the province has no list)\n");
            File.WriteAllText(F("drivers.json"), "[]");
            File.WriteAllText(F("scan.json"), new JObject
            {
                ["interval"] = 60 * 24 * 7,
                ["scans"] = new JArray(new JObject
                {
                    ["brand"] = "", ["physicalSwitch"] = "0", ["clearSwitch"] = "0", ["modelReted"] = "80", ["percent"] = "5",
                    ["operateStep"] = new JArray(new JObject { ["stepNum"] = "1", ["stepName"] = "系统加速", ["stepTime"] = "2" },
                                                 new JObject { ["stepNum"] = "2", ["stepName"] = "推荐应用", ["stepTime"] = "2" })
                })
            }.ToString());
            File.WriteAllText(F("update/UpdateList.xml"), "<AutoUpdater><Url>" + Base + "/update</Url><MainAppExe>BririLin.exe</MainAppExe><Application><Version>2.6.0.0</Version><KillApps /><StartApps /></Application><Files><File Ver=\"2.6.0.0\" Name=\"BririLin.exe\" DestDir=\"\" /></Files></AutoUpdater>\n");
        }

        static IEnumerable<string[]> Lines(string name)
        {
            return File.Exists(F(name)) ? File.ReadAllLines(F(name)).Where(l => l.Trim().Length > 0 && !l.StartsWith("#")).Select(l => l.Split(' ')) : new string[0][];
        }

        static Dictionary<string, string> App(string appId)
        {
            string path = F("apps/" + appId + ".apk");
            if (!File.Exists(path))
            {
                return null;
            }
            Dictionary<string, string> app = File.ReadAllLines(path).Where(l => l.Contains("="))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1).Trim());
            app["AppId"] = appId;
            return app;
        }

        static IEnumerable<Dictionary<string, string>> Apps()
        {
            return Directory.GetFiles(F("apps"), "*.apk").Select(p => App(Path.GetFileNameWithoutExtension(p)));
        }

        static string Query(Dictionary<string, string> app, string source = null)
        {
            return string.Format("AppId={0}&appName={1}&packageName={2}&versionName={3}{4}", app["AppId"], HttpUtility.UrlEncode(app["appName"]),
                app["package"], app["versionName"], source == null ? "" : "&installSource=" + HttpUtility.UrlEncode(source));
        }

        /// <summary>The AppDownLoadDetail the program reads: download address and callback address with the app's parameters.</summary>
        static JObject Detail(Dictionary<string, string> app, string source = null)
        {
            return new JObject { ["downloadUrl"] = Base + "/download?" + Query(app), ["callBackUrl"] = Base + "/callback?" + Query(app, source) };
        }

        static void Serve(HttpListenerContext context)
        {
            string path = context.Request.Url.AbsolutePath;
            NameValueCollection q = context.Request.QueryString;
            string[] user = Lines("users.txt").FirstOrDefault(u => u[2] == (q["userid"] ?? q["userId"]));
            switch (path)
            {
                case "/login":
                    string[] account = Lines("users.txt").FirstOrDefault(u => u[0] == q["UserName"] && u[1] == q["Password"]);
                    Text(context, account == null ? "isValidLogin=0" : "isValidLogin=1&userid=" + account[2]);
                    return;
                case "/logout":
                    Report(context);
                    Text(context, user == null ? "1" : "2");
                    return;
                case "/province":
                    Text(context, user == null ? "" : string.Format("provinceId={0}&cityId={1}&areaId={2}&hallId={3}", user[3], user[4], user[5], user[6]));
                    return;
                case "/tianyiapps":
                    Json(context, new JArray(Lines("push.txt").Where(p => user != null && p[0] == user[2])
                        .Select(p => new { app = App(p[1]), source = p[2] }).Where(x => x.app != null).Select(x => Detail(x.app, x.source))));
                    return;
                case "/yunguanapps":
                    string[] hall = Lines("yunguan.txt").FirstOrDefault(h => h[0] == q["provinceId"] && h[1] == q["cityId"] && h[2] == q["areaId"] && h[3] == q["hallId"]);
                    if (hall == null)
                    {
                        Text(context, "-1");
                        return;
                    }
                    Json(context, new JObject
                    {
                        ["channelId"] = hall[4],
                        ["Apps"] = new JArray(hall.Skip(5).Select(App).Where(a => a != null).Select(a => new JObject { ["appId"] = long.Parse(a["AppId"]), ["packageName"] = a["package"], ["isSilence"] = 0 }))
                    });
                    return;
                case "/exclusive":
                    string brand = q["brand"] ?? "";
                    string list = F("exclusive/" + brand + ".txt");
                    if (!File.Exists(list))
                    {
                        Text(context, "");
                        return;
                    }
                    Json(context, new JObject
                    {
                        ["PackageId"] = brand,
                        ["Apps"] = new JArray(File.ReadAllLines(list).Select(l => App(l.Trim())).Where(a => a != null).Select(a => new JObject
                        {
                            ["AppName"] = a["appName"], ["AppSize"] = new FileInfo(F("apps/" + a["AppId"] + ".apk")).Length + " B",
                            ["AppUrl"] = Base + "/download?" + Query(a, "New_Product"), ["ImageUrl"] = Base + "/image?AppId=" + a["AppId"]
                        }))
                    });
                    return;
                case "/image":
                    Send(context, 200, "image/png", Icon(q["AppId"] ?? ""));
                    return;
                case "/download":
                    Dictionary<string, string> file = q["AppId"] == null ? null : App(q["AppId"]);
                    if (q["AppId"] == null)
                    {
                        Html(context, "应用", string.Concat(Apps().Select(a => string.Format("<p>{0} {1} <a href='#' onclick='window.external.appDownload({2})'>下载</a></p>",
                            HttpUtility.HtmlEncode(a["appName"]), a["versionName"], HttpUtility.HtmlAttributeEncode(JsonConvert.SerializeObject(Detail(a).ToString(Formatting.None)))))));
                        return;
                    }
                    if (file == null)
                    {
                        Send(context, 404, "text/plain", Encoding.UTF8.GetBytes("no such app"));
                        return;
                    }
                    context.Response.AddHeader("Content-Disposition", "attachment; filename=" + file["package"] + ".apk");
                    Send(context, 200, "application/vnd.android.package-archive", File.ReadAllBytes(F("apps/" + file["AppId"] + ".apk")));
                    return;
                case "/scaninfo":
                    Json(context, JToken.Parse(File.ReadAllText(F("scan.json"))));
                    return;
                case "/scanapps":
                    Json(context, new JArray(Apps().Where(a => a.ContainsKey("step") && a["step"] == q["step"]).Select(a => Detail(a))));
                    return;
                case "/blacklist":
                    Json(context, new JArray(Lines("blacklist.txt").Select(b => new JObject { ["packageName"] = b[0], ["appName"] = b[1], ["windowOnoff"] = int.Parse(b[2]) })));
                    return;
                case "/drivers":
                    Json(context, JToken.Parse(File.ReadAllText(F("drivers.json"))));
                    return;
                case "/callback":
                case "/blackup":
                case "/adaptedphone":
                case "/unknowcell":
                    Report(context);
                    Text(context, "1");
                    return;
                case "/notice":
                case "/profile":
                case "/service":
                case "/devicehelp":
                case "/device":
                    Html(context, path.Substring(1), HttpUtility.HtmlEncode(context.Request.Url.Query));
                    return;
            }
            if (path.StartsWith("/update/"))
            {
                string local = F(path.Substring(1));
                if (File.Exists(local))
                {
                    Send(context, 200, "application/octet-stream", File.ReadAllBytes(local));
                    return;
                }
            }
            Send(context, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
        }

        /// <summary>A 48x48 icon coloured from the app id.</summary>
        static byte[] Icon(string appId)
        {
            int hash = appId.Aggregate(17, (h, c) => h * 31 + c);
            using (Bitmap bitmap = new Bitmap(48, 48))
            using (Graphics g = Graphics.FromImage(bitmap))
            using (MemoryStream ms = new MemoryStream())
            {
                g.Clear(Color.FromArgb(255, hash & 0xff, (hash >> 8) & 0xff, (hash >> 16) & 0xff));
                bitmap.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        static void Report(HttpListenerContext context)
        {
            File.AppendAllText(F("reports.log"), string.Format("{0:yyyy-MM-dd HH:mm:ss} {1}\n", DateTime.Now, context.Request.Url.PathAndQuery));
        }

        static void Text(HttpListenerContext context, string text) { Send(context, 200, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(text)); }

        static void Json(HttpListenerContext context, JToken json) { Send(context, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(json.ToString(Formatting.None))); }

        static void Html(HttpListenerContext context, string title, string body)
        {
            Send(context, 200, "text/html; charset=utf-8", Encoding.UTF8.GetBytes(string.Format("<html><head><meta charset='utf-8'><title>{0}</title></head><body><h3>{0}</h3>{1}</body></html>", title, body)));
        }

        static void Send(HttpListenerContext context, int status, string type, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = type;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
