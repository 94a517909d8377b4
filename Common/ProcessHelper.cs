/*
 * Starts an executable under another Windows account through P/Invoke. LogonUser gets an
 * interactive logon token for a fixed account, and CreateProcessAsUser starts the file with that
 * token on the winsta0\default desktop. The private structs follow the Win32 layouts these calls
 * expect. Failures stay silent: a failed logon skips the launch, and exceptions are swallowed.
 */
using System;
using System.Runtime.InteropServices; 

namespace Common
{
    public class ProcessHelper
    {
         private const int NORMAL_PRIORITY_CLASS = 0x0020;
        /// <summary>
        /// The logon type handed to LogonUser, asking for an interactive logon.
        /// </summary>
        private const int LOGON32_LOGON_INTERACTIVE = 0x00000002;
         
        [StructLayout(LayoutKind.Sequential)]
        private struct SECURITY_ATTRIBUTES
        {
            public uint nLength;
            public IntPtr lpSecurityDescriptor;
            public Boolean bInheritHandle;
        }

        /// <summary>
        /// CharSet.Auto with LPTStr marshals the strings as Unicode on Windows NT systems, matching
        /// the Unicode import of CreateProcessAsUser.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct STARTUPINFO
        {
            public Int32 cb;
            [MarshalAs(UnmanagedType.LPTStr)]
            public String lpReserved;
            [MarshalAs(UnmanagedType.LPTStr)]
            public String lpDesktop;
            [MarshalAs(UnmanagedType.LPTStr)]
            public String lpTitle;
            public UInt32 dwX;
            public UInt32 dwY;
            public UInt32 dwXSize;
            public UInt32 dwYSize;
            public UInt32 dwXCountChars;
            public UInt32 dwYCountChars;
            public UInt32 dwFillAttribute;
            public UInt32 dwFlags;
            public Int16 wShowWindow;
            public Int16 cbReserved2;
            public IntPtr lpReserved2;
            public HandleRef hStdInput;
            public HandleRef hStdOutput;
            public HandleRef hStdError;
        }

        /// <summary>
        /// Filled by CreateProcessAsUser with the new process and thread handles and their ids.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct PROCESS_INFORMATION
        { 
             public HandleRef hProcess;
            public HandleRef hThread; 
             public uint dwProcessId;
            public uint dwThreadId;
        }

        [DllImport("advapi32.dll", EntryPoint = "CreateProcessAsUser", CharSet = CharSet.Unicode)]
        private static extern bool CreateProcessAsUser(
            IntPtr hToken,
            string lpApplicationName,
            string lpCommandLine,
            IntPtr lpProcessAttributes,
            IntPtr lpThreadAttributes,
            bool bInheritHandles,
            uint dwCreationFlags,
            IntPtr lpEnvironment,
            string lpCurrentDirectory,
            ref STARTUPINFO lpStartupInfo,
            out PROCESS_INFORMATION lpProcessInformation);

        [DllImport("advapi32.dll", CharSet = CharSet.Unicode)]
        private static extern Boolean LogonUser(
  String lpszUsername,
  String lpszDomain,
  String lpszPassword,
  Int32 dwLogonType,
  Int32 dwLogonProvider,
  ref IntPtr phToken);
        public static void Execute(string file)
        {
            try
            {
                PROCESS_INFORMATION pi = new PROCESS_INFORMATION();
                STARTUPINFO si = new STARTUPINFO();
                // The API checks cb against the structure size, so it must be set before the call.
                si.cb = Marshal.SizeOf(si);
                // Names the interactive window station and desktop, so the new process's windows
                // show on the logged-on user's screen.
                si.lpDesktop = @"winsta0\default";

                IntPtr hToken = new IntPtr(0);
                // Logon provider 0 selects the system default; hToken holds a usable token only
                // when the call returns true.
                if (LogonUser("auser", "mydomain", "<password>",
                    LOGON32_LOGON_INTERACTIVE, 0, ref hToken))
                {
                    // The file is passed as the application name with no command line. Null
                    // environment and directory make the child inherit the caller's, and creation
                    // flags 0 are used.
                    CreateProcessAsUser(hToken, file, null, IntPtr.Zero, IntPtr.Zero, false, 0, IntPtr.Zero, null, ref si, out pi);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
