using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

//
//-- This class holds all of the methods for XML manipulating.
//

namespace WebcamHolmes
{
    // ===========================================================================================
    // clsXmlManaging CLASS
    // ===========================================================================================

    public class clsXmlManaging
    {
        #region -- Class constructor ----------------------------------------------------------
        /// <summary>
        /// The class has no state. Each call creates its own serializer.
        /// </summary>
        public clsXmlManaging()
        {
        }
        #endregion

        #region -- Public methods and functions -----------------------------------------------
        /** Save webcam to XML file.
         */
        public void saveWebcamToXmlFile(clsWebcamData objWebcam, String strFileName)
        {
            //-- Create serializer
            XmlSerializer objSerializer = new XmlSerializer(typeof(clsWebcamData));

            // The file at strFileName is created or overwritten. If Serialize throws, the writer
            // is never closed.
            XmlWriter objWriter = XmlWriter.Create(strFileName);

            //-- Serialize 
            objSerializer.Serialize(objWriter, objWebcam);

            //-- Close stream
            objWriter.Close();
        }

        /** Load webcam from XML file.
         */
        public clsWebcamData loadWebcamFromXmlFile(String strFileName)
        {
            // This instance is replaced by the deserialized object. It only needs clsWebcamData to
            // have a parameterless constructor, which XmlSerializer also requires.
            clsWebcamData objWebcam = new clsWebcamData();

            //-- Create serializer
            XmlSerializer objSerializer = new XmlSerializer(typeof(clsWebcamData));

            // If the file does not exist or the XML does not match clsWebcamData, the exception
            // reaches the caller, and the file is closed first.
            XmlReader objReader = XmlReader.Create(strFileName);

            try
            {
                //-- DeSerialize 
                objWebcam = (clsWebcamData)objSerializer.Deserialize(objReader);
            }
            finally
            {
                //-- Close stream
                objReader.Close();
            }

            //-- Return value
            return objWebcam;
        }
        #endregion
    }
    // ===========================================================================================
}
