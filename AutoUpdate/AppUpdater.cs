using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Net;
using System.Threading;


namespace AutoUpdate
{
    //更新文件结构体
    public struct UpdateFile
    {
        public string Version;      //文件的版本号
        public string Name;         //文件名称以及对应路径
        public string DestDir;      //文件目标存储路径
        public bool WaitEnd;        //是否在更新前，等待进程结束
        public bool RunSoft;        //更新完毕后，是否需要执行文件
    }

    public enum SoftType
    {
        Application,    //软件
        Service,        //服务
        File            //文件
    }

    public enum Mode
    {
        Stop,			//停止
        Uninstall,		//卸载
        Delete			//删除
    }

    public struct KillInfo
    {
        public string AppName;      //服务或应用名称
        public string AppLocation;  //所在路径
        public SoftType Type;       //类型
        public Mode ProcMode;		//操作模式
    }

    public struct StartInfo
    {
        public string AppName;      //服务或应用名称
        public string AppLocation;  //所在路径
        public SoftType Type;       //类型
    }

    /// <summary>
    /// 应用程序更新管理管理类
    /// </summary>
    public class AppUpdater
    {
        private string m_UpdateUrl; //更新Url
        public string UpdateUrl
        {
            get { return m_UpdateUrl; }
            set { m_UpdateUrl = value; }
        }

        private string m_LocalPath;                //本地文件存储路径
        private XmlController m_LocalXmlFiles;       //本地版本文件
        private XmlController m_ServiceXmlFiles;     //服务器版本文件

        public AppUpdater()
        {
            this.m_LocalXmlFiles = new XmlController();
            this.m_ServiceXmlFiles = new XmlController();
            // The same Config\UpdateList.cfg path under the startup folder is read by
            // getVersionCode and rewritten by SaveNewContent.
            this.m_LocalPath = string.Format("{0}\\Config\\UpdateList.cfg", Application.StartupPath);
        }

        /// <summary>
        /// 通过URL下载更新列表
        /// </summary>
        /// <param name="url">更新列表地址:UpdateInf/UpdateList.xml</param>
        /// <returns>更新列表文件内容，失败返回空字符串</returns>
        public string DownAutoUpdateFile(string url)
        {
            string content = string.Empty;//更新列表文件内容
            WebRequest req = null;
            try
            {
                req = WebRequest.Create(url);
                // 30000 ms, so GetResponse gives up after 30 seconds and the catch leaves an empty
                // string.
                req.Timeout = 30000;
                WebResponse res = req.GetResponse();

                // Only an explicit zero skips reading; an unknown length of -1 is still read.
                if (res.ContentLength != 0)
                {
                    using (StreamReader reader = new StreamReader(res.GetResponseStream()))
                    {
                        content = reader.ReadToEnd();
                    }
                }
                res.Close();
            }
            catch
            { }
            finally
            {
                if (req != null)
                {
                    // Abort in the finally runs on both success and failure.
                    req.Abort();
                    req = null;
                }
            }

            return content;
        }

        /// <summary>
        /// 判断刚刚下载的本地XML列表文件是否有新更新
        /// </summary>
        /// <param name="newNodeList">本地得更新列表</param>
        /// <param name="oldNodeList">原始文件得更新列表</param>
        /// <returns>如果有需要更新的更新列表</returns>
        public List<UpdateFile> CheckForUpdate(XmlNodeList newNodeList, XmlNodeList oldNodeList)
        {
            if (newNodeList == null || newNodeList.Count < 0) return null;

            // Flat list of pairs, with a name at an even index and its version right after it,
            // e.g. ["a.dll", "1.0", "b.exe", "2.1"].
            List<string> oldDatas = new List<string>();
            if (oldNodeList != null)
            {
                foreach (XmlNode node in oldNodeList)
                {
                    XmlAttribute attr = node.Attributes["Name"];
                    if (attr != null)
                    {
                        string name = attr.Value.Trim();
                        attr = node.Attributes["Ver"];
                        // Old entries lacking Name or Ver are not added, so new files with those
                        // names count as new.
                        if (attr != null)
                        {
                            string version = attr.Value.Trim();
                            oldDatas.Add(name);
                            oldDatas.Add(version);
                        }
                    }
                }
            }
            try
            {
                List<UpdateFile> lstUpFiles = new List<UpdateFile>();
                UpdateFile file;
                foreach (XmlNode node in newNodeList)
                {
                    file = new UpdateFile();
                    // A new entry lacking Ver, Name or DestDir throws here, and the catch returns
                    // null for the whole list.
                    file.Version = node.Attributes["Ver"].Value.Trim();
                    file.Name = node.Attributes["Name"].Value.Trim();
                    file.DestDir = node.Attributes["DestDir"].Value.Trim();
                    XmlAttribute waitEndAtt = node.Attributes["WaitEnd"];
                    //如果配置文件中未配置WaitEnd属性 则记为true 表示等待软件进程退出后再更新文件
                    if (waitEndAtt == null)
                        file.WaitEnd = true;
                    else
                        file.WaitEnd = waitEndAtt.Value != "false";
                    // RunSoft is true only for the exact text "true", while WaitEnd is false only
                    // for the exact text "false"; other spellings such as "True" or "False" give
                    // RunSoft false and WaitEnd true.
                    XmlAttribute runSoftAtt = node.Attributes["RunSoft"];
                    if (runSoftAtt == null)
                        file.RunSoft = false;
                    else
                        file.RunSoft = runSoftAtt.Value == "true";

                    // The version of the old entry sits at idx + 1; files whose name and version
                    // both match are left out.
                    int idx = oldDatas.IndexOf(file.Name);
                    if (idx == -1)//老文件列表中没有当前节点
                    {
                        lstUpFiles.Add(file);
                        continue;
                    }
                    else if (idx > -1 && !file.Version.Equals(oldDatas[idx + 1]))//当前老文件列表中存在文件名称  并且版本号不一致
                    {
                        lstUpFiles.Add(file);
                    }
                }
                return lstUpFiles;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// 检查更新
        /// </summary>
        /// <param name="mainAppExe">主程序名称，以便重启后，执行</param>
        /// <param name="updateFile">需要更新的文件列表</param>
        /// <returns>是否加载文件成功</returns>
        public bool CheckForUpdate(ref string mainAppExe, out List<UpdateFile> updateFile)
        {
            updateFile = null;
            if (!this.m_LocalXmlFiles.Load(this.m_LocalPath, true)) return false;

            // The ref value is overwritten with the configured name, or with the built-in default
            // when MainAppExe is missing.
            mainAppExe = this.m_LocalXmlFiles.GetInnerText("//MainAppExe", "BririLin.exe");
            this.m_UpdateUrl = this.m_LocalXmlFiles.GetInnerText("//Url", "");
            if (string.IsNullOrEmpty(this.m_UpdateUrl)) return false;

            //新增更新列表文件内容 2010-03-01
            string content = this.DownAutoUpdateFile(string.Format("{0}/UpdateList.xml", this.m_UpdateUrl));
            // Without the server's list there is nothing to compare: the check has failed.
            if (string.IsNullOrEmpty(content) || !m_ServiceXmlFiles.Load(content, false))
            {
                return false;
            }
            string localVersion = this.m_LocalXmlFiles.GetInnerText("AutoUpdater/Application/Version", "");
            string netVersion = this.m_ServiceXmlFiles.GetInnerText("AutoUpdater/Application/Version", "");
            // When both Application versions match, the file lists are not compared and true is
            // returned with updateFile null. Null also comes back when a server entry lacks a
            // required attribute.
            if (!netVersion.Equals(localVersion))
            {
                XmlNodeList newNodeList = this.m_ServiceXmlFiles.GetNodeList("AutoUpdater/Files");
                XmlNodeList oldNodeList = this.m_LocalXmlFiles.GetNodeList("AutoUpdater/Files");
                updateFile = CheckForUpdate(newNodeList, oldNodeList);
            }
            return true;
        }

        /// <summary>
        /// 返回结束进程的软件路径 2010-03-01
        /// </summary>
        /// <returns></returns>
        public List<KillInfo> GetKillListInfo()
        {
            List<KillInfo> killList = new List<KillInfo>();
            // Reads the server list that CheckForUpdate loads. Enum.Parse ignores case, but a type
            // or mode text that names no member throws.
            XmlNodeList nodelist = this.m_ServiceXmlFiles.GetNodeList("AutoUpdater/Application/KillApps");
            foreach (XmlNode item in nodelist)
            {
                KillInfo info = new KillInfo();
                info.AppName = item.Attributes["name"].Value.Trim();
                info.AppLocation = item.Attributes["location"].Value.Trim();
                info.Type = (SoftType)Enum.Parse(typeof(SoftType), item.Attributes["type"].Value.Trim(), true);
                info.ProcMode = (Mode)Enum.Parse(typeof(Mode), item.Attributes["mode"].Value.Trim(), true);
                killList.Add(info);
            }
            return killList;
        }

        /// <summary>
        /// 返回更新后启动的软件路径 2010-03-01
        /// </summary>
        /// <returns></returns>
        public List<StartInfo> GetStartListInfo()
        {
            List<StartInfo> startList = new List<StartInfo>();
            XmlNodeList nodelist = this.m_ServiceXmlFiles.GetNodeList("AutoUpdater/Application/StartApps");
            foreach (XmlNode item in nodelist)
            {
                StartInfo info = new StartInfo();
                info.AppName = item.Attributes["name"].Value.Trim();
                info.AppLocation = item.Attributes["location"].Value.Trim();
                info.Type = (SoftType)Enum.Parse(typeof(SoftType), item.Attributes["type"].Value.Trim(), true);
                startList.Add(info);
            }
            return startList;
        }

        /// <summary>
        /// 获取更新列表中的文件目录
        /// </summary>
        /// <returns>目录名列表 每两个相邻给一组 目录名-目录路径</returns>
        public List<string> GetUpdateListDir()
        {
            XmlNodeList newNodeList = this.m_ServiceXmlFiles.GetNodeList("AutoUpdater/Files");
            List<string> fileDir = new List<string>();
            // Returns pairs as the summary says, e.g. ["a.dll", "bin", "b.exe", "lib"]; a missing
            // attribute throws.
            for (int i = 0; i < newNodeList.Count; i++)
            {
                string name = newNodeList.Item(i).Attributes["Name"].Value.Trim();
                string destDir = newNodeList.Item(i).Attributes["DestDir"].Value.Trim();
                fileDir.Add(name);
                fileDir.Add(destDir);
            }

            return fileDir;
        }

        /// <summary>
        /// 当更新完成后，将新的内容保存覆盖旧的内容
        /// </summary>
        public void SaveNewContent()
        {
            // The whole local list, including Url and Application/Version, becomes the server's,
            // so the next check compares against the list just applied.
            this.m_LocalXmlFiles.InnerXml = this.m_ServiceXmlFiles.InnerXml;
            this.m_LocalXmlFiles.SaveDoc(m_LocalPath);
        }

        /// <summary>
        /// 获取本地更新列表中version标签的值 2010-05-25
        /// </summary>
        /// <returns>version的值</returns>
        public static string getVersionCode()
        {
            try
            {
                // Loads its own copy on each call; any exception or failed load gives the fallback
                // version.
                string localPath = string.Format("{0}\\Config\\UpdateList.cfg", Application.StartupPath);
                XmlController localXmlFiles = new XmlController(); //本地XML文件控制器
                if (localXmlFiles.Load(localPath, true))
                {
                    return localXmlFiles.GetInnerText("AutoUpdater/Application/Version", "2.6.0.0");
                }
            }
            catch { }

            return "2.6.0.0";
        }
    }
}
