using System;

//
//-- This class holds a webcam group.
//

namespace WebcamHolmes
{
    // ===========================================================================================
    // clsCategory CLASS
    // ===========================================================================================

    public class clsCategory
    {
        /// <summary>
        /// -1 marks a new group.
        /// </summary>
        public int intID = -1;
        public String strName;

        #region -- Class constructors ---------------------------------------------------------
        public clsCategory(String strName)
        {
            this.strName = strName;
        }

        public clsCategory(int intID, String strName)
        {
            this.intID = intID;
            this.strName = strName;
        }
        #endregion
    }
    // ===========================================================================================
}
