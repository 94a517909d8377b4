// The companion app (package com.wyq) of the phone stand-in: what listens on the phone's ports 5021 (short
// connection: one JSON request line, one JSON answer line, file bytes after the line where a call carries a file)
// and 5022 (long connection: a heartbeat line every half second while the app runs). It answers from the phone's
// folder and runs only while installed, started (am start) and the phone is online.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace AdbStub
{
    public static class DevicePort
    {
        public static void Connect(int devicePort, TcpClient client)
        {
            using (client)
            {
                try
                {
                    NetworkStream s = client.GetStream();
                    if (!CompanionApp.Running)
                    {
                        return;
                    }
                    if (devicePort == 5021)
                    {
                        CompanionApp.Short(s);
                    }
                    else if (devicePort == 5022)
                    {
                        CompanionApp.Long(s);
                    }
                }
                catch (IOException) { }
            }
        }
    }

    public static class CompanionApp
    {
        public const string Package = "com.wyq";

        static string RunningFile { get { return Path.Combine(Phone.Root, "running", Package); } }

        public static bool Running
        {
            get { return Phone.IsInstalled(Package) && File.Exists(RunningFile) && Phone.State == "device"; }
        }

        public static void Short(Stream s)
        {
            JObject request = ReadLine(s);
            if (request == null)
            {
                return;
            }
            JObject answer;
            try
            {
                answer = Answer((string)request["cmd"], request, s);
            }
            catch (Exception ex)
            {
                answer = Error(ex.Message);
            }
            if (answer != null)
            {
                WriteLine(s, answer);
            }
        }

        static JObject Ok() { return new JObject { ["ok"] = true }; }

        static JObject Error(string error) { return new JObject { ["ok"] = false, ["error"] = error }; }

        static JObject Data(JToken data) { JObject answer = Ok(); answer["data"] = data; return answer; }

        static readonly Dictionary<string, string> Folders = new Dictionary<string, string>
        {
            { "music", "Music" }, { "photo", "DCIM" }, { "video", "Video" }, { "book", "eBook" }
        };

        static string PhonePath(FileInfo f)
        {
            return "/mnt/sdcard/" + f.FullName.Substring(Path.GetFullPath(Phone.SdCard).Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
        }

        /// <summary>A music id that stays the same for the same path (FNV-1a).</summary>
        static long Id(string path)
        {
            ulong hash = 14695981039346656037;
            foreach (char c in path)
            {
                hash = (hash ^ c) * 1099511628211;
            }
            return (long)(hash >> 1);
        }

        /// <summary>contacts.json: the phone book ("0") and the UIM card ("1"); made with a few contacts when missing.</summary>
        static JObject Contacts()
        {
            string file = Path.Combine(Phone.Root, "contacts.json");
            if (!File.Exists(file))
            {
                Func<string, string, string, string, JObject> c = (id, name, phone, email) => new JObject { ["contactid"] = id, ["name"] = name, ["phone"] = phone, ["email"] = email };
                File.WriteAllText(file, new JObject
                {
                    ["0"] = new JArray(c("1", "张三", "13800000001", "zhangsan@example.com"), c("2", "李四", "13800000002", null), c("3", null, "13800000003", "")),
                    ["1"] = new JArray(c("11", "王五", "13900000001", null))
                }.ToString());
            }
            return JObject.Parse(File.ReadAllText(file));
        }

        /// <summary>Reads LENGTH bytes into the kind's folder on the sdcard; refused when they do not fit.</summary>
        static JObject UpFile(string kind, string name, long length, Stream s)
        {
            string folder = Path.Combine(Phone.SdCard, Folders[kind]);
            Directory.CreateDirectory(folder);
            string target = Path.Combine(folder, name);
            JObject info = PhoneInfo();
            long free = (long)info["sd_rom"] - (long)info["use_sd_rom"];
            using (Stream file = length > free ? Stream.Null : (Stream)File.Create(target))
            {
                byte[] buffer = new byte[64 * 1024];
                for (long done = 0; done < length; )
                {
                    int n = s.Read(buffer, 0, (int)Math.Min(buffer.Length, length - done));
                    if (n <= 0)
                    {
                        throw new IOException("upload ended early");
                    }
                    file.Write(buffer, 0, n);
                    done += n;
                }
            }
            return length > free ? Error("存储空间不足") : Ok();
        }

        static JObject Answer(string cmd, JObject request, Stream s)
        {
            switch (cmd)
            {
                case "PhoneInfo":
                    JObject info = Ok();
                    info["data"] = PhoneInfo();
                    return info;
                case "AppOper":
                    if ((int)request["op"] == 2)
                    {
                        File.Delete(RunningFile);
                    }
                    JObject oper = Ok();
                    oper["info"] = "";
                    return oper;
                case "ContactList":
                    return Data(Contacts()[(string)request["type"]]);
                case "MusicList":
                    return Data(new JArray(Files(Path.Combine(Phone.SdCard, "Music"), MusicTypes).Select(f => new JObject
                    {
                        ["id"] = Id(PhonePath(f)), ["title"] = Path.GetFileNameWithoutExtension(f.Name), ["duration"] = f.Length / 16,
                        ["artist"] = "<unknown>", ["album"] = "<unknown>", ["size"] = f.Length, ["path"] = PhonePath(f)
                    })));
                case "FileList":
                    return Data(new JArray(Files(Phone.SdCard, Kinds[(string)request["kind"]]).Select(f => new JObject
                    {
                        ["path"] = PhonePath(f), ["name"] = f.Name, ["size"] = f.Length
                    })));
                case "AddMusic":
                    return File.Exists(Phone.LocalPath((string)request["path"])) ? Ok() : Error("文件不存在");
                case "DeleteMusic":
                    string music = Phone.LocalPath((string)request["path"]);
                    if (!File.Exists(music) || Id((string)request["path"]) != (long)request["id"])
                    {
                        return Error("文件不存在");
                    }
                    File.Delete(music);
                    return Ok();
                case "UpFile":
                    return UpFile((string)request["kind"], Path.GetFileName((string)request["name"]), (long)request["length"], s);
                case "GetFile":
                    string local = Phone.LocalPath((string)request["path"]);
                    if (!File.Exists(local))
                    {
                        return Error("文件不存在");
                    }
                    JObject answer = Ok();
                    answer["length"] = new FileInfo(local).Length;
                    WriteLine(s, answer);
                    using (FileStream file = File.OpenRead(local))
                    {
                        file.CopyTo(s);
                    }
                    return null;
                default:
                    return Error("unknown command " + cmd);
            }
        }

        public static void Long(Stream s)
        {
            JObject hello = ReadLine(s);
            if (hello == null || (string)hello["cmd"] != "Hello")
            {
                return;
            }
            WriteLine(s, Ok());
            while (Running)
            {
                WriteLine(s, new JObject { ["cmd"] = "Heartbeat" });
                Thread.Sleep(500);
            }
        }

        static readonly string[] MusicTypes = { ".mp3", ".wma", ".wav", ".aac", ".m4a", ".ogg", ".flac", ".amr" };
        static readonly string[] VideoTypes = { ".mp4", ".3gp", ".avi", ".rmvb", ".rm", ".mkv", ".flv", ".wmv", ".mpeg" };
        static readonly string[] BookTypes = { ".txt", ".epub", ".umd", ".pdf", ".jar" };
        static readonly string[] PhotoTypes = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };
        static readonly Dictionary<string, string[]> Kinds = new Dictionary<string, string[]>
        {
            { "photo", PhotoTypes }, { "video", VideoTypes }, { "book", BookTypes }
        };

        static IEnumerable<FileInfo> Files(string folder, string[] types = null)
        {
            if (!Directory.Exists(folder))
            {
                return Enumerable.Empty<FileInfo>();
            }
            return new DirectoryInfo(folder).GetFiles("*", SearchOption.AllDirectories)
                .Where(f => types == null || types.Contains(f.Extension.ToLowerInvariant()));
        }

        static JObject PhoneInfo()
        {
            Dictionary<string, string> p = Phone.Props();
            Func<string, long, long> size = (key, def) => { string v; long n; return p.TryGetValue(key, out v) && long.TryParse(v, out n) ? n : def; };
            string[] packages = Directory.GetFiles(Phone.Packages).Select(Path.GetFileName).ToArray();
            string app = Path.Combine(Phone.Packages, Package);
            string version = File.ReadAllLines(app).Where(l => l.StartsWith("versionName=")).Select(l => l.Substring(12).Trim()).FirstOrDefault() ?? "";
            string resolution = "";
            string screen = Path.Combine(Phone.Root, "screen.png");
            if (File.Exists(screen))
            {
                using (Image image = Image.FromFile(screen))
                {
                    resolution = image.Width + "x" + image.Height;
                }
            }
            string wifi;
            p.TryGetValue("wifi", out wifi);
            return new JObject
            {
                ["manifacture"] = p["ro.product.manufacturer"],
                ["Brand"] = p["ro.product.model"],
                ["IMEI"] = p["imei"],
                ["IMSI"] = p["imsi"],
                ["wifiAddress"] = wifi ?? "",
                ["appVersionName"] = version,
                ["Version"] = p["ro.build.version.release"],
                ["resolution"] = resolution,
                ["sdPath"] = "/mnt/sdcard",
                ["rom"] = size("rom", 8L << 30),
                // the system takes 2 GB; the rest is what is installed and stored outside the sdcard
                ["use_rom"] = (2L << 30) + Files(Phone.Packages).Sum(f => f.Length) + Files(Path.Combine(Phone.Root, "root")).Sum(f => f.Length),
                ["sd_rom"] = size("sd_rom", 16L << 30),
                ["use_sd_rom"] = Files(Phone.SdCard).Sum(f => f.Length),
                ["music_size"] = Files(Phone.SdCard, MusicTypes).Sum(f => f.Length),
                ["video_size"] = Files(Phone.SdCard, VideoTypes).Sum(f => f.Length),
                ["txt_size"] = Files(Phone.SdCard, BookTypes).Sum(f => f.Length),
                ["img_size"] = Files(Phone.SdCard, PhotoTypes).Sum(f => f.Length),
                ["system_app_num"] = packages.Count(n => n.StartsWith("com.android.")),
                ["user_app_num"] = packages.Count(n => !n.StartsWith("com.android.")),
                ["total_video_num"] = Files(Phone.SdCard, VideoTypes).Count(),
                ["total_txt_num"] = Files(Phone.SdCard, BookTypes).Count(),
                ["total_photo_num"] = Files(Phone.SdCard, PhotoTypes).Count(),
            };
        }

        public static JObject ReadLine(Stream s)
        {
            MemoryStream line = new MemoryStream();
            int b;
            while ((b = s.ReadByte()) != '\n')
            {
                if (b < 0)
                {
                    return null;
                }
                line.WriteByte((byte)b);
            }
            return JObject.Parse(Encoding.UTF8.GetString(line.ToArray()));
        }

        public static void WriteLine(Stream s, JObject message)
        {
            byte[] line = Encoding.UTF8.GetBytes(message.ToString(Formatting.None) + "\n");
            s.Write(line, 0, line.Length);
            s.Flush();
        }
    }
}
