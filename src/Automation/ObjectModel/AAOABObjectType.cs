namespace Automation.ObjectModel
{
  /// <summary>The kinds of object that the SMART recorder offers actions for.</summary>
  public enum AAOABObjectType
  {
    AALITYPE_BLANK,
    AALITYPE_BUTTON,
    AALITYPE_CHECKBOX,
    AALITYPE_COMBOBOX,
    AALITYPE_COMBOLISTBOX,
    AALITYPE_EDIT,
    AALITYPE_RADIOBUTTON,
    AALITYPE_SPIN,
    AALITYPE_TABLE,
    AALITYPE_TABPAGE,
    AALITYPE_TREEITEM,
    AALITYPE_TREEVIEW,
    AALITYPE_WEBPAGE,
    AALITYPE_WINEDIT,
    AALITYPE_XFDROPDOWN,
    AALITYPE_XFINPUTFIELD,
    AASmartObject
  }
}
