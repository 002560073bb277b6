using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;

namespace UnityDBTool
{
    /// <summary>
    /// Runs the code inside its using block under another Windows account: it logs on with the
    /// credentials and impersonates the token until it is disposed.
    /// </summary>
    public class Impersonator : IDisposable
    {
        // A new credential, as the link in BackupProcess describes, with the provider that takes it.
        private const int LOGON32_LOGON_NEW_CREDENTIALS = 9;
        private const int LOGON32_PROVIDER_WINNT50 = 3;

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LogonUser(string lpszUsername, string lpszDomain, string lpszPassword,
                                             int dwLogonType, int dwLogonProvider, out IntPtr phToken);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr hObject);

        private IntPtr _Token = IntPtr.Zero;
        private WindowsImpersonationContext _Context = null;

        /// <summary>
        /// A failed logon throws Win32Exception with the system's error.
        /// </summary>
        public Impersonator(string userName, string domainName, string password)
        {
            if (!LogonUser(userName, domainName, password, LOGON32_LOGON_NEW_CREDENTIALS, LOGON32_PROVIDER_WINNT50, out _Token))
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }
            _Context = new WindowsIdentity(_Token).Impersonate();
        }

        public void Dispose()
        {
            if (_Context != null)
            {
                _Context.Undo();
                _Context = null;
            }
            if (_Token != IntPtr.Zero)
            {
                CloseHandle(_Token);
                _Token = IntPtr.Zero;
            }
        }
    }
}
