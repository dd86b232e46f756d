using System;
using System.Reflection;
namespace TA.EditorX.UI.Common_Files
{
    public static class PdfStringEnum
    {
        /// <summary>
        /// A helper method that aids in reflecting 
        /// and retrieving the string value attribute that is attached to an enum.
        /// </summary>
        /// <param name="value"> The enum value</param>
        /// <returns>returns the string value of the enum</returns>
        public static string GetStringValue(Enum value)
        {
            string output = null;

            Type type = value.GetType();
            // A combined flags value or an undefined number has no field of that name, so the
            // lookup yields null and the method returns null.
            FieldInfo fi = type.GetField(value.ToString());
            if (fi == null)
                return output;
            PDFStringValue[] attrs = fi.GetCustomAttributes(typeof(PDFStringValue), false) as PDFStringValue[];
            // Only the first attribute is used; the attribute is looked up on the field itself,
            // without inheritance.
            if (attrs != null && attrs.Length > 0)
                output = attrs[0].Value;
            return output;
        }

    }
}
