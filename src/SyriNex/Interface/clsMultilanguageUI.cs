using System;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;

namespace SyriNex.Interface
{
    /// <summary>
    /// Reads the user interface texts of a program in the chosen language from its resources.
    /// </summary>
    public class clsMultilanguageUI
    {
        #region Attributes
        /// <summary>
        /// The program's language resources, found in the assembly of the form given.
        /// </summary>
        private ResourceManager _objResources;
        private String _strLanguage;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the clsMultilanguageUI class
        /// </summary>
        /// <param name="strBaseName">resource base name, for example "WebcamHolmes.language"</param>
        /// <param name="objForm">a form of the program that holds the resources</param>
        public clsMultilanguageUI(String strBaseName, Form objForm)
        {
            _objResources = new ResourceManager(strBaseName, objForm.GetType().Assembly);
            _strLanguage = DefaultLanguage;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Culture name of the texts, for example "it-IT" or "en-US"
        /// </summary>
        public String Language
        {
            get { return _strLanguage; }
            set { _strLanguage = value; }
        }

        /// <summary>
        /// The language of the neutral resources
        /// </summary>
        public String DefaultLanguage
        {
            get { return "en-US"; }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Get a text in the current language
        /// </summary>
        /// <param name="strKey">text key</param>
        /// <returns>the text</returns>
        public String strGetText(String strKey)
        {
            return _objResources.GetString(strKey, new CultureInfo(_strLanguage));
        }
        #endregion
    }
}
