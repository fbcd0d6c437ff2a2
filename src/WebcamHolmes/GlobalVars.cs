using System;
using SyriNex.Interface;

//
//-- This class holds the global variables.
//

namespace WebcamHolmes
{
    // ===========================================================================================
    // GlobalVars CLASS
    // ===========================================================================================

    public static class GlobalVars
    {
        #region -- Program objects ------------------------------------------------------------
        public static clsMultilanguageUI objMultilanguage;
        public static clsDBManaging objDb;
        public static clsXmlManaging objXml;
        /// <summary>
        /// The webcam the properties dialog edits.
        /// </summary>
        public static clsWebcamData objWebcam;
        /// <summary>
        /// The webcams and the layout frmPanel shows.
        /// </summary>
        public static clsWebcamPanel objWebcamPanel;
        #endregion

        #region -- Program settings -----------------------------------------------------------
        /// <summary>
        /// Program folder, set by clsDBManaging.
        /// </summary>
        public static String strPrgPath;
        public static int intDBVersion;
        public static String strPrgUniqueID;
        public static int intPrgVersion = 1;
        /// <summary>
        /// The designer enables the update timer, so the check is wanted.
        /// </summary>
        public static Boolean booCheckForUpdate = true;
        /// <summary>
        /// The cameras of frmPanel.
        /// </summary>
        public static int intMaxWebcams = 4;
        #endregion

        #region -- Forms (FormStorage keys) ---------------------------------------------------
        public static int frmMain;
        public static int frmPanel;
        public static int frmFullscreen;
        public static int frmWebcam;
        #endregion

        #region -- Clipboard ------------------------------------------------------------------
        /// <summary>
        /// ID of the webcam copied or cut, -1 when the clipboard is empty.
        /// </summary>
        public static int intWebcamClipboard = -1;
        public static Boolean booWebcamClipboardCopy;
        #endregion
    }
    // ===========================================================================================
}
