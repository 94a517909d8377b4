/*
 * Carries the result of an app install to listeners: the app id as user data, the package name,
 * whether the install succeeded, and its source.
 */
using System;
using Common.Enmu;
using System.Windows.Forms;
using Common;
using Entity;
using TianyiBLL;
using Communication;
using System.ServiceProcess;
using System.IO.Ports;
using Newtonsoft.Json;




namespace Com.prinenor.BririLin
{
    public class IntallAppEventArgs : EventArgs
    {

        public string UserData;
        public bool InstallScuess;
        public DownLoadNote.InstallSource InstallSource;
        /// <summary>
        /// The package name is the second parameter but is stored last.
        /// </summary>
        public IntallAppEventArgs(string inUserData,string packageName, bool inScuess,DownLoadNote.InstallSource inInstallSource)
        {
            UserData = inUserData;
            InstallScuess = inScuess;
            InstallSource = inInstallSource;
            PackageName = packageName;
        }
        public string PackageName;
    }

}
