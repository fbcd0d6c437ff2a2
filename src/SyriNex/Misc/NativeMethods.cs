/*
 * Imports native process functions from CoreDll for ProcessHelp, which starts a process with
 * CreateProcess and then closes the returned thread and process handles with CloseHandle.
 */
using System;
using System.Runtime.InteropServices;

namespace SyriNex.Misc
{
    #region Native Methods

    internal sealed class NativeMethods
    {
        /// <summary>
        /// Returns 0 on failure; on success pi holds the new process and thread handles, which the
        /// caller then closes.
        /// </summary>
        [DllImport("CoreDll.DLL", SetLastError = true)]
        internal static extern int CreateProcess(string imageName, string cmdLine, IntPtr lpProcessAttributes, IntPtr lpThreadAttributes, int boolInheritHandles, int dwCreationFlags, IntPtr lpEnvironment, IntPtr lpszCurrentDir, byte[] si, ProcessInfo pi);

        [DllImport("CoreDll.dll")]
        internal static extern int GetLastError();

        /// <summary>
        /// Closes a handle that CreateProcess returned. A return of 0 means failure.
        /// </summary>
        [DllImport("CoreDll.dll")]
        internal static extern int CloseHandle(IntPtr hObject);
    }
    #endregion
}
