using System;
using System.IO;
using System.Windows.Forms;

namespace BririLin.Tests
{
    /// <summary>
    /// The program reads its settings from Application.StartupPath\Config. Under dotnet test that is the test host's
    /// folder, not the output folder, so the shipped settings and the files the program installs or starts from there
    /// are copied there before a test reads them. The test domain's base directory also lacks the trailing separator
    /// the program's paths (BaseDirectory + "adb-410.exe") expect, so it is given one.
    /// </summary>
    public static class StartupFiles
    {
        static StartupFiles()
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                object setup = typeof(AppDomain).GetProperty("SetupInformationNoCopy", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .GetValue(AppDomain.CurrentDomain);
                ((AppDomainSetup)setup).ApplicationBase = baseDir + Path.DirectorySeparatorChar;
            }
            string from = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
            string to = Path.Combine(Application.StartupPath, "Config");
            if (!string.Equals(Path.GetFullPath(from), Path.GetFullPath(to)))
            {
                Directory.CreateDirectory(to);
                foreach (string file in Directory.GetFiles(from))
                {
                    File.Copy(file, Path.Combine(to, Path.GetFileName(file)), true);
                }
                foreach (string file in new[] { "mobileAssistant.apk", "TYMobileDevice.exe" })
                {
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file), Path.Combine(Application.StartupPath, file), true);
                }
            }
        }

        public static void Ensure()
        {
        }

        public static string Config(string name)
        {
            return Path.Combine(Application.StartupPath, "Config", name);
        }
    }
}
