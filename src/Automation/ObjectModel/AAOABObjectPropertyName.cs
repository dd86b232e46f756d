namespace Automation.ObjectModel
{
  /// <summary>The names of a captured object's attributes.</summary>
  public enum AAOABObjectPropertyName
  {
    Name,
    Role,
    WindowTitle,
    ObjectID,
    FileURI,
    FilePath,
    AAOABPROP_NAME,
    BACKGROUNDCOLOR,
    FORECOLOR
  }
}
