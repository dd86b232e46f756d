using System;
using System.Reflection;

namespace TA.EditorX.UI.WebAutomation.CommonFiles
{
  /// <summary>The text attached to an enum member of the web recorder.</summary>
  [AttributeUsage(AttributeTargets.Field)]
  public class WebStringValueAttribute : Attribute
  {
    /// <summary>Attaches <paramref name="value"/>.</summary>
    public WebStringValueAttribute(string value)
    {
      Value = value;
    }

    /// <summary>The attached text.</summary>
    public string Value { get; private set; }
  }

  /// <summary>Reads the texts attached to the web recorder's enum members.</summary>
  public static class WebStringEnum
  {
    /// <summary>The text attached to <paramref name="value"/>, or null when there is none.</summary>
    public static string GetStringValue(Enum value)
    {
      FieldInfo field = value.GetType().GetField(value.ToString());
      if (field == null)
      {
        return null;
      }
      WebStringValueAttribute[] attrs = (WebStringValueAttribute[])field.GetCustomAttributes(typeof(WebStringValueAttribute), false);
      return attrs.Length > 0 ? attrs[0].Value : null;
    }
  }
}
