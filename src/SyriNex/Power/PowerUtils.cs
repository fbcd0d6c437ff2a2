/*
 * Keeps the device from suspending on request: the first DisableSuspend starts a background thread
 * that resets the system idle timer every ten seconds for as long as the shared request count
 * stays above zero.
 */
using System.Threading;

namespace SyriNex.Power
{
    public class PowerUtils
    {
        #region Constructors

        private PowerUtils() { }

        #endregion
        
        #region Attributes

        private static int _suspendedRequestNumber = 0;

        /// <summary>
        /// Suspended request number
        /// </summary>
        public static int SuspendedRequestNumber { get { return _suspendedRequestNumber; } }

        #endregion

        #region Public Methods

        /// <summary>
        /// Disable suspend mode
        /// </summary>
        public static void DisableSuspend()
        {
            // Post-increment compares the old value, so only the call that raises the count from 0
            // to 1 starts a thread.
            if(_suspendedRequestNumber++ == 0)
            {
                // The thread running PokeDeviceToKeepAwake method will exit when the _suspendedRequestNumber
                // goes to 0.
                Thread thr = new Thread(new ThreadStart(PowerUtils.PokeDeviceToKeepAwake));
                thr.IsBackground = true;
                thr.Start(); 
            }
        }

        /// <summary>
        /// Enable suspend mode
        /// </summary>
        public static void EnableSuspend()
        {
            // Drops all requests at once, so a single call ends keep-awake however many
            // DisableSuspend calls came before it.
            _suspendedRequestNumber = 0;
        }
        #endregion

        #region Private Methods

        private static void PokeDeviceToKeepAwake()
        {
            while (_suspendedRequestNumber > 0)
            {
                NativeMethods.SystemIdleTimerReset();
                System.Threading.Thread.Sleep(10000);
            }
        }

        #endregion
    }
}
