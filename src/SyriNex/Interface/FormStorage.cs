using System;
using System.Collections;
using System.Windows.Forms;

namespace SyriNex.Interface
{
    /// <summary>
    /// Keeps the program's forms alive for reuse: each form is stored once and found again by the
    /// key addForm returns.
    /// </summary>
    public class FormStorage
    {
        #region Attributes
        /// <summary>
        /// The key of a form is its index in this list.
        /// </summary>
        private static ArrayList _arrForms = new ArrayList();
        #endregion

        #region Public Methods
        /// <summary>
        /// Store a form
        /// </summary>
        /// <param name="objForm">form to store</param>
        /// <returns>the key to get it back</returns>
        public static int addForm(Form objForm)
        {
            return _arrForms.Add(objForm);
        }

        /// <summary>
        /// Get a stored form
        /// </summary>
        /// <param name="intKey">the key addForm returned</param>
        /// <returns>the form</returns>
        public static Form getForm(int intKey)
        {
            return (Form)_arrForms[intKey];
        }

        /// <summary>
        /// Close and release every stored form
        /// </summary>
        public static void removeAllForms()
        {
            foreach (Form objForm in _arrForms)
            {
                objForm.Dispose();
            }
            _arrForms.Clear();
        }
        #endregion
    }
}
