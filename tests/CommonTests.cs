using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Common;
using Common.DownloadClasses;
using Xunit;

namespace BririLin.Tests
{
    public class CommonTests
    {
        [Fact]
        public void SystemInfo_CloseChoiceIsSavedAndReadBack()
        {
            string file = StartupFiles.Config("XMLSYSConfig.cfg");
            // The setter writes the config file, so its text is put back afterwards.
            string before = File.ReadAllText(file);
            try
            {
                SystemInfo.Operate = "close";
                Assert.Equal("close", SystemInfo.Operate);
                var saved = new AutoUpdate.XmlController();
                Assert.True(saved.Load(file, true));
                Assert.Equal("close", saved.GetInnerText("root/RememberCloseChoice", ""));
            }
            finally
            {
                File.WriteAllText(file, before);
            }
        }

        [Fact]
        public void GetUserId_ReadsIdFromLoginReply()
        {
            string old = SystemInfo.LoginInfo;
            SystemInfo.LoginInfo = "isValidLogin=1&userid=10086";
            Assert.Equal("10086", SystemInfo.GetUserId());
            SystemInfo.LoginInfo = "";
            // Empty login info has no userid and gives null.
            Assert.Null(SystemInfo.GetUserId());
            SystemInfo.LoginInfo = old;
        }

        [Fact]
        public void GetParamByUrl_TakesValueUpToNextParameter()
        {
            string url = "http://h/cb?AppId=12&appName=QQ&packageName=com.tencent";
            Assert.Equal("12", CommonFun.GetParamByUrl(url, "AppId"));
            // The last parameter has no following '&' and runs to the end of the URL.
            Assert.Equal("com.tencent", CommonFun.GetParamByUrl(url, "packageName"));
            Assert.Null(CommonFun.GetParamByUrl(url, "versionCode"));
            // A null URL gives null instead of throwing.
            Assert.Null(CommonFun.GetParamByUrl(null, "AppId"));
        }

        [Fact]
        public void Config_ReadsShippedSettings()
        {
            StartupFiles.Config("SysConfig.xml");
            Assert.StartsWith("http://127.0.0.1:", Config.GetObj.UrlLogin);
            // AppLib sits under the application's startup folder.
            Assert.Equal(Path.Combine(Application.StartupPath, "AppLib"), Config.GetObj.AppLib);
        }
    }
}
