using System;
using System.Runtime.InteropServices;

namespace SyriNex.Misc
{
    #region ProcessInfo class

    /// <summary>
    /// Class used to return information about a newly started process
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class ProcessInfo
    {
        /// <summary>
        /// These are handles returned for the new process and its main thread.
        /// </summary>
        public IntPtr hProcess;
        /// <summary>
        /// The thread handle for the new process's main thread.
        /// </summary>
        public IntPtr hThread;
        /// <summary>
        /// The process ID.
        /// </summary>
        public int ProcessId;
        /// <summary>
        /// The thread ID.
        /// </summary>
        public int ThreadId;
    }
    #endregion

    #region Process helper class

    /// <summary>
    /// Helper to start processes.
    /// </summary>
    public class ProcessHelp
    {
        /// <summary>
        /// Starts ExeName with CmdLine. It returns true when CreateProcess succeeds.
        /// </summary>
        private static bool CreateProc(string ExeName, string CmdLine, ProcessInfo pi)
        {

            // A null argument is replaced locally, so the caller gets no process information back.
            if (pi == null)
                pi = new ProcessInfo();

            // This is the startup-info buffer passed to CreateProcess.
            byte[] siBuffer = new byte[128];

            // The call uses default attributes, no inherited handles, no creation flags, and the
            // current environment and folder.
            int retVal = NativeMethods.CreateProcess(ExeName, CmdLine, IntPtr.Zero, IntPtr.Zero, 0, 0, IntPtr.Zero, IntPtr.Zero, siBuffer, pi);
            // Zero means CreateProcess failed.
            if (retVal == 0)
                return false;

            // The handles of the new process and its main thread are not used here.
            NativeMethods.CloseHandle(pi.hThread);
            NativeMethods.CloseHandle(pi.hProcess);

            // Any nonzero return value counts as success.
            return true;
        }

        /// <summary>
        /// Launch Internet Explorer on a defined URL
        /// </summary>
        /// <param name="strUrl">URL to open</param>
        public static void LaunchIE(String strUrl)
        {
            // The address is passed as the command line of iexplore.exe.
            if(!CreateProc("iexplore.exe", strUrl, null))
            {
                // The native error code is not included in the exception.
                throw new Exception("Could not launch IE");
            }
            
        }
    }
}
#endregion
