namespace Automation.ObjectModel
{
  /// <summary>The technologies objects are captured with.</summary>
  public enum AAOABTechnologyType
  {
    /// <summary>
    /// Values run from 0 in this order, so AAWin32 is also an unset techType's value.
    /// </summary>
    AAWin32,
    AADotNet,
    AAWpf,
    AAJava,
    AAQtJambi,
    AAHtmlBrowser,
    AAOABMSAccessibility,
    AAOABMetroAccessibility,
    AAOABFormsAccessibility,
    AAOABDotNetAccessibility,
    AAOABMetroTravelNavigation,
    Mozilla,
    InternetExplorer,
    Opera,
    HTML,
    AASmartTechnology,
    AAOABTECHNOLOGY_WEB
  }
}
