using System;
using System.Xml.Serialization;

//
//-- This class holds a webcam.
//

namespace WebcamHolmes
{
    // ===========================================================================================
    // clsWebcamData CLASS
    // ===========================================================================================

    public class clsWebcamData
    {
        /// <summary>
        /// -1 marks a new webcam. It is not written to XML, so an imported webcam is added as new.
        /// </summary>
        [XmlIgnore]
        public int intID = -1;
        public String strName = String.Empty;
        public String strUrl = String.Empty;
        /// <summary>
        /// Refresh time in seconds.
        /// </summary>
        public int intRefresh;
        public int intCategoryID;
        public int intUpdateMode;

        #region -- Class constructors ---------------------------------------------------------
        public clsWebcamData()
        {
        }

        public clsWebcamData(String strName, String strUrl, int intRefresh)
        {
            this.strName = strName;
            this.strUrl = strUrl;
            this.intRefresh = intRefresh;
        }

        public clsWebcamData(String strName, String strUrl, int intRefresh, int intCategoryID) : this(strName, strUrl, intRefresh)
        {
            this.intCategoryID = intCategoryID;
        }
        #endregion

        #region -- Public methods and functions -----------------------------------------------
        /** A new webcam (intID -1) with the same data.
         */
        public clsWebcamData Clone()
        {
            clsWebcamData objCopy = (clsWebcamData)MemberwiseClone();
            objCopy.intID = -1;
            return objCopy;
        }
        #endregion
    }
    // ===========================================================================================
}
