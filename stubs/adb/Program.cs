// Stand-in for adb and one Android phone (not adb itself). adb from Debian can reach no phone here, so this one
// program plays both: its command line answers what BririLin's AdbHelper runs, in adb's own output format, and
// "start-server" starts its daemon, which listens on 127.0.0.1:5037 for the adb server protocol (host requests,
// sync: push/pull, framebuffer:) and on the host ports that "forward" opens.
// The phone's state is a folder (ADB_STUB_PHONE, default "phone" beside this exe): device.properties (serial,
// state, model, ...), packages/ (one file per installed package), sdcard/ and screen.png. It is made on first
// start with a few items and changed by what the program does (push, install, uninstall).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace AdbStub
{
    public static class Phone
    {
        public static string Root = Environment.GetEnvironmentVariable("ADB_STUB_PHONE")
            ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "phone");

        static string PropsFile { get { return Path.Combine(Root, "device.properties"); } }
        public static string Packages { get { return Path.Combine(Root, "packages"); } }
        public static string SdCard { get { return Path.Combine(Root, "sdcard"); } }

        /// <summary>Makes the phone's folder on first start.</summary>
        public static void Ensure()
        {
            if (File.Exists(PropsFile))
            {
                return;
            }
            Directory.CreateDirectory(Packages);
            Directory.CreateDirectory(Path.Combine(SdCard, "Music"));
            Directory.CreateDirectory(Path.Combine(SdCard, "DCIM"));
            File.WriteAllText(PropsFile, string.Join("\n", new[] {
                "serial=STUB0123456789", "state=device", "ro.product.manufacturer=Stub", "ro.product.brand=Stub",
                "ro.product.model=Stub Phone", "ro.build.version.release=4.4.2", "imei=860000000000001",
                "imsi=460030000000001", "" }));
            foreach (string pkg in new[] { "com.android.settings", "com.android.phone" })
            {
                File.WriteAllText(Path.Combine(Packages, pkg), "package=" + pkg + "\nversionName=4.4.2\n");
            }
            File.WriteAllBytes(Path.Combine(SdCard, "Music", "Ringtone.mp3"), Enumerable.Range(0, 4096).Select(i => (byte)i).ToArray());
            using (Bitmap screen = new Bitmap(240, 400))
            using (Graphics g = Graphics.FromImage(screen))
            {
                g.Clear(Color.FromArgb(20, 60, 120));
                g.FillRectangle(Brushes.White, 0, 0, 240, 24);
                g.FillRectangle(Brushes.Orange, 20, 60, 200, 120);
                g.FillEllipse(Brushes.LightGreen, 70, 220, 100, 100);
                screen.Save(Path.Combine(Root, "screen.png"), ImageFormat.Png);
            }
        }

        public static Dictionary<string, string> Props()
        {
            return File.ReadAllLines(PropsFile).Where(l => l.Contains("="))
                .ToDictionary(l => l.Substring(0, l.IndexOf('=')), l => l.Substring(l.IndexOf('=') + 1));
        }

        public static string Serial { get { return Props()["serial"]; } }
        public static string State { get { return Props()["state"]; } }

        /// <summary>Maps a path on the phone to the folder: /sdcard and /mnt/sdcard to sdcard/, the rest to root/.</summary>
        public static string LocalPath(string remote)
        {
            foreach (string prefix in new[] { "/mnt/sdcard", "/sdcard", "/storage/sdcard0" })
            {
                if (remote == prefix || remote.StartsWith(prefix + "/"))
                {
                    return Path.Combine(SdCard, remote.Substring(prefix.Length).TrimStart('/'));
                }
            }
            return Path.Combine(Root, "root", remote.TrimStart('/'));
        }

        public static bool IsInstalled(string pkg)
        {
            return File.Exists(Path.Combine(Packages, pkg));
        }
    }

    public static class Program
    {
        static int Main(string[] args)
        {
            Phone.Ensure();
            List<string> a = args.ToList();
            string serial = null;
            if (a.Count >= 2 && a[0] == "-s")
            {
                serial = a[1];
                a.RemoveRange(0, 2);
            }
            if (a.Count == 0)
            {
                Console.Error.WriteLine("adb: usage: adb [-s SERIAL] COMMAND");
                return 1;
            }
            switch (a[0])
            {
                case "--daemon":
                    Daemon.Run();
                    return 0;
                case "start-server":
                    return StartServer();
                case "kill-server":
                    try { Daemon.Request("host:kill"); } catch (SocketException) { }
                    return 0;
                case "devices":
                    Console.Write("List of devices attached\n{0}\t{1}\n\n", Phone.Serial, Phone.State);
                    return 0;
                case "version":
                    Console.Write("Android Debug Bridge version 1.0.32\n");
                    return 0;
            }
            // The commands below run on the device.
            if (serial != null && serial != Phone.Serial)
            {
                Console.Error.Write("error: device not found\n");
                return 1;
            }
            if (Phone.State != "device")
            {
                Console.Error.Write("error: device offline\n");
                return 1;
            }
            switch (a[0])
            {
                case "shell":
                    Console.Write(Shell.Run(a.Skip(1).ToList()));
                    return 0;
                case "root":
                    Console.Write("adbd cannot run as root in production builds\n");
                    return 0;
                case "forward":
                    if (a.Count != 3)
                    {
                        Console.Error.Write("error: wrong number of arguments\n");
                        return 1;
                    }
                    StartServer(true);
                    string reply = Daemon.Request(string.Format("host-serial:{0}:forward:{1};{2}", Phone.Serial, a[1], a[2]));
                    if (reply != null)
                    {
                        Console.Error.Write("error: {0}\n", reply);
                        return 1;
                    }
                    return 0;
                case "install":
                    Console.Write(Shell.Install(a.Skip(1).ToList()));
                    return 0;
                case "uninstall":
                    Console.Write(Shell.Uninstall(a.Skip(1).ToList()));
                    return 0;
            }
            Console.Error.Write("adb: unknown command {0}\n", a[0]);
            return 1;
        }

        static int StartServer(bool quiet = false)
        {
            if (Daemon.IsRunning())
            {
                return 0;
            }
            if (!quiet)
            {
                Console.Write("* daemon not running. starting it now on port 5037 *\n");
            }
            // The daemon gets its own pipes, so the caller reading this command's output is not held open by it.
            // Under Mono the runtime is the process; it is given this exe as its first argument.
            string exe = typeof(Program).Assembly.Location;
            string host = Process.GetCurrentProcess().MainModule.FileName;
            bool mono = Path.GetFileName(host).StartsWith("mono");
            Process.Start(new ProcessStartInfo(mono ? host : exe, mono ? string.Format("\"{0}\" --daemon", exe) : "--daemon")
            {
                UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true
            });
            for (int i = 0; i < 100 && !Daemon.IsRunning(); i++)
            {
                Thread.Sleep(100);
            }
            if (!quiet)
            {
                Console.Write("* daemon started successfully *\n");
            }
            return 0;
        }
    }

    /// <summary>What the phone's shell, package manager and activity manager answer.</summary>
    public static class Shell
    {
        public static string Run(List<string> a)
        {
            string cmd = string.Join(" ", a);
            if (a.Count >= 3 && a[0] == "pm" && a[1] == "list" && a[2] == "packages")
            {
                string filter = a.Count > 3 ? a[3] : "";
                return string.Concat(Directory.GetFiles(Phone.Packages).Select(Path.GetFileName)
                    .Where(p => p.Contains(filter)).OrderBy(p => p).Select(p => "package:" + p + "\r\n"));
            }
            if (a.Count >= 4 && a[0] == "am" && (a[1] == "start" || a[1] == "startservice") && a[2] == "-n")
            {
                string pkg = a[3].Split('/')[0];
                if (!Phone.IsInstalled(pkg))
                {
                    return a[1] == "start"
                        ? string.Format("Starting: Intent {{ cmp={0} }}\r\nError type 3\r\nError: Activity class {{{0}}} does not exist.\r\n", a[3])
                        : string.Format("Starting service: Intent {{ cmp={0} }}\r\nError: Not found; no service started.\r\n", a[3]);
                }
                Directory.CreateDirectory(Path.Combine(Phone.Root, "running"));
                File.WriteAllText(Path.Combine(Phone.Root, "running", pkg), a[3]);
                return string.Format("{0}: Intent {{ cmp={1} }}\r\n", a[1] == "start" ? "Starting" : "Starting service", a[3]);
            }
            if (a.Count >= 3 && a[0] == "am" && a[1] == "force-stop")
            {
                File.Delete(Path.Combine(Phone.Root, "running", a[2]));
                return "";
            }
            if (a.Count >= 4 && a[0] == "am" && a[1] == "broadcast" && a[2] == "-a")
            {
                bool receiver = Directory.Exists(Path.Combine(Phone.Root, "running")) && Directory.GetFiles(Path.Combine(Phone.Root, "running")).Length > 0;
                return string.Format("Broadcasting: Intent {{ act={0} }}\r\nBroadcast completed: result={1}\r\n", a[3], receiver ? "-1" : "0, data=null");
            }
            if (a.Count == 2 && a[0] == "getprop")
            {
                string value;
                return (Phone.Props().TryGetValue(a[1], out value) ? value : "") + "\r\n";
            }
            return string.Format("/system/bin/sh: {0}: not found\r\n", a.Count > 0 ? a[0] : cmd);
        }

        /// <summary>install [-r] [-s] APK: the package name is the "package=" line of the file.</summary>
        public static string Install(List<string> a)
        {
            bool replace = a.Contains("-r");
            string apk = a.LastOrDefault(x => !x.StartsWith("-"));
            if (apk == null || !File.Exists(apk))
            {
                return string.Format("can't find '{0}' to install\r\n", apk);
            }
            string pkg = File.ReadAllLines(apk).Where(l => l.StartsWith("package=")).Select(l => l.Substring(8).Trim()).FirstOrDefault();
            string head = string.Format("\tpkg: /data/local/tmp/{0}\r\n", Path.GetFileName(apk));
            if (string.IsNullOrEmpty(pkg))
            {
                return head + "Failure [INSTALL_FAILED_INVALID_APK]\r\n";
            }
            if (Phone.IsInstalled(pkg) && !replace)
            {
                return head + "Failure [INSTALL_FAILED_ALREADY_EXISTS]\r\n";
            }
            File.Copy(apk, Path.Combine(Phone.Packages, pkg), true);
            return head + "Success\r\n";
        }

        public static string Uninstall(List<string> a)
        {
            string pkg = a.LastOrDefault();
            if (pkg == null || !Phone.IsInstalled(pkg))
            {
                return "Failure\r\n";
            }
            File.Delete(Path.Combine(Phone.Packages, pkg));
            return "Success\r\n";
        }
    }

    /// <summary>The adb server on 127.0.0.1:5037 with the phone behind it.</summary>
    public static class Daemon
    {
        const int Port = 5037;
        static readonly Dictionary<int, TcpListener> forwards = new Dictionary<int, TcpListener>();

        public static bool IsRunning()
        {
            try
            {
                using (TcpClient c = new TcpClient())
                {
                    c.Connect(IPAddress.Loopback, Port);
                    return true;
                }
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>Sends one host request; null on OKAY, else the FAIL text.</summary>
        public static string Request(string request)
        {
            using (TcpClient c = new TcpClient())
            {
                c.Connect(IPAddress.Loopback, Port);
                NetworkStream s = c.GetStream();
                WriteRequest(s, request);
                string status = Encoding.ASCII.GetString(ReadExactly(s, 4));
                return status == "OKAY" ? null : ReadString(s);
            }
        }

        public static void Run()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void Serve(TcpClient client)
        {
            try
            {
                using (client)
                {
                    NetworkStream s = client.GetStream();
                    bool onDevice = false;
                    while (true)
                    {
                        string request = ReadString(s);
                        if (request == null)
                        {
                            return;
                        }
                        if (request == "host:kill")
                        {
                            Okay(s);
                            Environment.Exit(0);
                        }
                        else if (request == "host:version")
                        {
                            Okay(s);
                            WriteRequest(s, "0020");
                        }
                        else if (request == "host:devices")
                        {
                            Okay(s);
                            WriteRequest(s, string.Format("{0}\t{1}\n", Phone.Serial, Phone.State));
                        }
                        else if (request.StartsWith("host:transport:") || request.StartsWith("host:host:"))
                        {
                            // Selects the phone: host:transport:SERIAL, or host:host:SERIAL:... as ScreenSync asks.
                            string serial = request.StartsWith("host:transport:") ? request.Substring(15) : request.Substring(10).Split(':')[0];
                            if (serial != Phone.Serial)
                            {
                                Fail(s, "device not found");
                                return;
                            }
                            if (Phone.State != "device")
                            {
                                Fail(s, "device offline");
                                return;
                            }
                            Okay(s);
                            onDevice = true;
                        }
                        else if (request.StartsWith("host-serial:") && request.Contains(":forward:"))
                        {
                            string[] ports = request.Substring(request.IndexOf(":forward:") + 9).Split(';');
                            string error = Forward(ports[0], ports[1]);
                            if (error != null)
                            {
                                Fail(s, error);
                                return;
                            }
                            Okay(s);
                            return;
                        }
                        else if (onDevice && request == "sync:")
                        {
                            Okay(s);
                            Sync.Serve(s);
                            return;
                        }
                        else if (onDevice && request == "framebuffer:")
                        {
                            Framebuffer(s);
                        }
                        else
                        {
                            Fail(s, "unknown host service");
                            return;
                        }
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        /// <summary>
        /// Sends the screen picture as 32-bit RGBA: every frame carries the version and the 48-byte header.
        /// After the header the client sends one byte, then the pixels follow.
        /// </summary>
        static void Framebuffer(NetworkStream s)
        {
            using (Bitmap bmp = new Bitmap(Path.Combine(Phone.Root, "screen.png")))
            {
                int w = bmp.Width, h = bmp.Height;
                Okay(s);
                List<int> header = new List<int> { 1, 32, w * h * 4, w, h, 0, 8, 16, 8, 8, 8, 24, 8 };
                byte[] hb = header.SelectMany(BitConverter.GetBytes).ToArray();
                s.Write(hb, 0, hb.Length);
                ReadExactly(s, 1);
                byte[] pixels = new byte[w * h * 4];
                int i = 0;
                for (int y = 0; y < h; y++)
                {
                    for (int x = 0; x < w; x++)
                    {
                        Color c = bmp.GetPixel(x, y);
                        pixels[i++] = c.R;
                        pixels[i++] = c.G;
                        pixels[i++] = c.B;
                        pixels[i++] = c.A;
                    }
                }
                s.Write(pixels, 0, pixels.Length);
            }
        }

        /// <summary>Opens tcp:HOST on 127.0.0.1 and joins each connection to the phone's tcp:DEVICE port.</summary>
        static string Forward(string local, string remote)
        {
            int hostPort, devicePort;
            if (!local.StartsWith("tcp:") || !int.TryParse(local.Substring(4), out hostPort)
                || !remote.StartsWith("tcp:") || !int.TryParse(remote.Substring(4), out devicePort))
            {
                return "cannot bind to socket";
            }
            lock (forwards)
            {
                TcpListener old;
                if (forwards.TryGetValue(hostPort, out old))
                {
                    old.Stop();
                }
                TcpListener listener = new TcpListener(IPAddress.Loopback, hostPort);
                try
                {
                    listener.Start();
                }
                catch (SocketException)
                {
                    return "cannot bind to socket";
                }
                forwards[hostPort] = listener;
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            TcpClient c = listener.AcceptTcpClient();
                            new Thread(() => DevicePort.Connect(devicePort, c)) { IsBackground = true }.Start();
                        }
                    }
                    catch (SocketException) { }
                    catch (ObjectDisposedException) { }
                }) { IsBackground = true }.Start();
            }
            return null;
        }

        public static void WriteRequest(Stream s, string request)
        {
            byte[] b = Encoding.ASCII.GetBytes(request.Length.ToString("X4") + request);
            s.Write(b, 0, b.Length);
        }

        static void Okay(Stream s)
        {
            s.Write(Encoding.ASCII.GetBytes("OKAY"), 0, 4);
        }

        static void Fail(Stream s, string message)
        {
            s.Write(Encoding.ASCII.GetBytes("FAIL"), 0, 4);
            WriteRequest(s, message);
        }

        /// <summary>A 4-hex-digit length and that many bytes; null at the end of the stream.</summary>
        public static string ReadString(Stream s)
        {
            byte[] len = ReadExactly(s, 4, true);
            if (len == null)
            {
                return null;
            }
            int n = Convert.ToInt32(Encoding.ASCII.GetString(len), 16);
            return Encoding.UTF8.GetString(ReadExactly(s, n));
        }

        public static byte[] ReadExactly(Stream s, int n, bool eofIsNull = false)
        {
            byte[] b = new byte[n];
            int got = 0;
            while (got < n)
            {
                int r = s.Read(b, got, n - got);
                if (r <= 0)
                {
                    if (eofIsNull && got == 0)
                    {
                        return null;
                    }
                    throw new IOException("connection closed");
                }
                got += r;
            }
            return b;
        }
    }

    /// <summary>The phone side of the sync protocol: STAT, RECV, SEND (DATA ... DONE), QUIT.</summary>
    public static class Sync
    {
        public static void Serve(NetworkStream s)
        {
            while (true)
            {
                byte[] head = Daemon.ReadExactly(s, 8, true);
                if (head == null)
                {
                    return;
                }
                string id = Encoding.ASCII.GetString(head, 0, 4);
                int len = BitConverter.ToInt32(head, 4);
                if (id == "QUIT")
                {
                    return;
                }
                string path = Encoding.UTF8.GetString(Daemon.ReadExactly(s, len));
                if (id == "STAT")
                {
                    string local = Phone.LocalPath(path);
                    FileInfo fi = new FileInfo(local);
                    int mode = fi.Exists ? 0x81A4 : Directory.Exists(local) ? 0x41ED : 0;
                    int size = fi.Exists ? (int)fi.Length : 0;
                    int mtime = fi.Exists ? (int)(fi.LastWriteTimeUtc - new DateTime(1970, 1, 1)).TotalSeconds : 0;
                    Write(s, "STAT", mode);
                    Write(s, null, size);
                    Write(s, null, mtime);
                }
                else if (id == "RECV")
                {
                    string local = Phone.LocalPath(path);
                    if (!File.Exists(local))
                    {
                        Fail(s, "No such file or directory");
                        continue;
                    }
                    byte[] data = File.ReadAllBytes(local);
                    for (int off = 0; off < data.Length; off += 64 * 1024)
                    {
                        int n = Math.Min(64 * 1024, data.Length - off);
                        Write(s, "DATA", n);
                        s.Write(data, off, n);
                    }
                    Write(s, "DONE", 0);
                }
                else if (id == "SEND")
                {
                    int comma = path.LastIndexOf(',');
                    string local = Phone.LocalPath(comma > 0 ? path.Substring(0, comma) : path);
                    MemoryStream content = new MemoryStream();
                    while (true)
                    {
                        byte[] chunk = Daemon.ReadExactly(s, 8);
                        string cid = Encoding.ASCII.GetString(chunk, 0, 4);
                        int n = BitConverter.ToInt32(chunk, 4);
                        if (cid == "DATA")
                        {
                            content.Write(Daemon.ReadExactly(s, n), 0, n);
                        }
                        else if (cid == "DONE")
                        {
                            break;
                        }
                        else
                        {
                            throw new IOException("unexpected " + cid);
                        }
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(local));
                    File.WriteAllBytes(local, content.ToArray());
                    Write(s, "OKAY", 0);
                }
                else
                {
                    Fail(s, "unknown sync request " + id);
                    return;
                }
            }
        }

        static void Write(Stream s, string id, int value)
        {
            if (id != null)
            {
                s.Write(Encoding.ASCII.GetBytes(id), 0, 4);
            }
            s.Write(BitConverter.GetBytes(value), 0, 4);
        }

        static void Fail(Stream s, string message)
        {
            byte[] m = Encoding.UTF8.GetBytes(message);
            Write(s, "FAIL", m.Length);
            s.Write(m, 0, m.Length);
        }
    }

    /// <summary>
    /// The phone's TCP ports behind a forward. No app on the phone listens yet, so the connection is closed,
    /// as adb does when nothing listens on the device port.
    /// </summary>
}
