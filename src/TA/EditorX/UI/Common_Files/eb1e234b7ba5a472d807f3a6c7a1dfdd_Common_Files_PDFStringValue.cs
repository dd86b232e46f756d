using System;
namespace TA.EditorX.UI.Common_Files
{
    /// <summary>
    /// Attribute that attaches a text to an enum value; read back through
    /// PdfStringEnum.GetStringValue.
    /// </summary>
    public class PDFStringValue : Attribute
    {
        #region private data member

        /// <summary>
        /// The string value
        /// </summary>
        private readonly string stringValue;
        #endregion
        #region Constructor

        /// <summary>
        /// Define the constructor
        /// </summary>
        /// <param name="value"> the string value</param>
        public PDFStringValue(string value)
        {
            stringValue = value;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the string value
        /// </summary>
        public string Value
        {
            get { return stringValue; }
        }

        #endregion
    }
}
