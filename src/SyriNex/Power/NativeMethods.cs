/*
 * Imports the CoreDll call that PowerUtils repeats to reset the system idle timer.
 */
using System.Runtime.InteropServices;

namespace SyriNex.Power
{
    #region Native Methods

    internal sealed class NativeMethods
    {
        [DllImport("coredll.dll")]
        internal static extern void SystemIdleTimerReset();
    }

    #endregion
}
