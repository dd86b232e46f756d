using System;
using System.Collections.Generic;
using System.Xml;

namespace Automation.Core.TaskModel.CommandModel
{
  /// <summary>
  /// The command map (CommandMap.xml, embedded in the program): each command's parameters with
  /// their rules, and the named value lists that the editors offer.
  /// </summary>
  public static class MyXmlMap
  {
    #region Fields

    private static XmlDocument map;

    #endregion

    #region Public Methods

    /// <summary>
    /// The items of the value list <paramref name="enumName"/>: for each item, the value of its
    /// <paramref name="nameAttribute"/> mapped to the value of its <paramref name="valueAttribute"/>,
    /// in the map's order.
    /// </summary>
    /// <param name="enumName">The list's name, e.g. "Sequence".</param>
    /// <param name="nameAttribute">The item attribute that gives the shown name.</param>
    /// <param name="valueAttribute">The item attribute that gives the stored value.</param>
    /// <param name="emptyItem">When not empty, a first item of this name with an empty value.</param>
    /// <param name="ignoreCase">Whether <paramref name="enumName"/> is matched ignoring case.</param>
    /// <returns>The items; empty when the map has no such list.</returns>
    public static Dictionary<string, string> GetParameterEnums(string enumName, string nameAttribute, string valueAttribute, string emptyItem, bool ignoreCase)
    {
      Dictionary<string, string> items = new Dictionary<string, string>();
      if (!string.IsNullOrEmpty(emptyItem))
      {
        items.Add(emptyItem, string.Empty);
      }
      foreach (XmlElement list in Map.DocumentElement.SelectNodes("Enum"))
      {
        if (string.Equals(list.GetAttribute("Name"), enumName, ignoreCase ? StringComparison.OrdinalIgnoreCase : StringComparison.Ordinal))
        {
          foreach (XmlElement item in list.SelectNodes("Item"))
          {
            items[item.GetAttribute(nameAttribute)] = item.GetAttribute(valueAttribute);
          }
          break;
        }
      }
      return items;
    }

    #endregion

    #region Internal Methods

    /// <summary>The Parameter elements of the command <paramref name="commandName"/>, or null when the map lacks it.</summary>
    internal static XmlNodeList GetParameterRules(string commandName)
    {
      foreach (XmlElement command in Map.DocumentElement.SelectNodes("Command"))
      {
        if (command.GetAttribute("Name") == commandName)
        {
          return command.SelectNodes("Parameter");
        }
      }
      return null;
    }

    #endregion

    #region Helpers

    /// <summary>The map, read once from the program's resources.</summary>
    private static XmlDocument Map
    {
      get
      {
        if (map == null)
        {
          XmlDocument document = new XmlDocument();
          using (var stream = typeof(MyXmlMap).Assembly.GetManifestResourceStream("Automation.Core.TaskModel.CommandModel.CommandMap.xml"))
          {
            document.Load(stream);
          }
          map = document;
        }
        return map;
      }
    }

    #endregion
  }
}
