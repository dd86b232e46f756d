/*
 * Maps enum members to display text and back, using a StringValueAttribute placed on each member's
 * field. GetStringValue reads the attribute from the field named by the value, and
 * GetEnumByStringvalue scans an enum type's public static fields for a matching attribute. Each
 * type checks its license with LicenseManager in its static constructor, before the type is first
 * used.
 */
using Automation;
using System;
using System.ComponentModel;

namespace TA.EditorX.UI
{
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public class StringValueAttribute : Attribute
    {
        private string stringValue;

        static StringValueAttribute()
        {
            // This runs once, before the attribute is first built; an invalid license throws here
            // and leaves the type unusable.
            LicenseManager.Validate(typeof(StringValueAttribute));
        }

        public StringValueAttribute(string value)
        {
            stringValue = value;
        }

        public string Value
        {
            get { return stringValue; }
        }
        public override string ToString()
        {
            return stringValue;
        }
    }
    [LicenseProvider(typeof(Licensing.LicenseKeyProvider))]
    public static class StringEnum
    {
        static StringEnum()
        {
            LicenseManager.Validate(typeof(StringEnum));
        }

        public static string GetStringValue(this Enum value)
        {
            string output = null;
            Type type = value.GetType();

            // A value that matches no single named member (an undefined number, or combined flags
            // such as "A, B") finds no field, so null is returned.
            System.Reflection.FieldInfo fi = type.GetField(value.ToString());
            if (fi == null)
            {
                return output;
            }
            StringValueAttribute[] attrs =
                (StringValueAttribute[])fi.GetCustomAttributes(typeof(StringValueAttribute), false);

            // Only the first attribute is read, and a member without one yields null.
            if (attrs != null && attrs.Length > 0)
            {
                output = attrs[0].Value;
            }
            return output;
        }

        /// <summary>
        /// The member of <paramref name="enumType"/> whose text is <paramref name="value"/>, or
        /// null when no member carries that text.
        /// </summary>
        public static object GetEnumByStringvalue(string value, Type enumType)
        {
            foreach (System.Reflection.FieldInfo fi in enumType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                StringValueAttribute[] attrs =
                    (StringValueAttribute[])fi.GetCustomAttributes(typeof(StringValueAttribute), false);
                // The comparison is ordinal and case-sensitive, and the first match found is
                // returned.
                if (attrs.Length > 0 && attrs[0].Value == value)
                {
                    return fi.GetValue(null);
                }
            }
            return null;
        }
    }
}
