using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Automation.ObjectAccessibility;
using Automation.ObjectModel;

namespace TA.SMARTRecording
{
    /// <summary>
    /// The values and the property table of a SMART recorder command, and the rules that the
    /// command editor reads: which rows are hidden, which actions an object offers.
    /// </summary>
    public class SMARTRecorderBase
    {
        #region Enums
        /// <summary>Where the command's object comes from.</summary>
        public enum CommandSourceType
        {
            Window = 0,
            LocalAvatar = 1,
            GlobalAvatar = 2,
        }

        /// <summary>How the command finds its target when it plays; numbered as the editor's play modes.</summary>
        public enum PlayMode
        {
            Object = 0,
            Coordinate = 1,
            Image = 2,
        }

        /// <summary>The columns of the property table, in their order.</summary>
        public enum TableColumn
        {
            CheckedStatus,
            Property,
            Value,
            PropType,
            CheckpointStatus,
        }

        /// <summary>The state a check box or radio action tests; numbered as MyConstants.CheckBoxStatus.</summary>
        public enum CheckBoxStatus
        {
            CheckBoxIsChecked = 0,
            CheckBoxIsEnabled = 1,
            RadioIsChecked = 2,
        }
        #endregion

        #region Fields
        /// <summary>Property rows the editor hides.</summary>
        public List<string> hideRowName = new List<string>();
        /// <summary>Technologies whose object id row stays hidden.</summary>
        public List<AAOABTechnologyType> ObejctIdExcludeTech = new List<AAOABTechnologyType>();
        /// <summary>Property rows hidden for HTML objects.</summary>
        public List<string> HtmlExcludedRows = new List<string>();
        /// <summary>Properties that the GetProperty action does not offer for web objects.</summary>
        public List<string> HtmlExcludedGetProperties = new List<string>();
        #endregion

        #region Property table
        /// <summary>The command's property table: one row a property of its object.</summary>
        public DataTable PropertyInfoTable { get; set; }

        /// <summary>The command's property table, an empty one when it has none yet.</summary>
        public DataTable GetPropertyDetails()
        {
            if (PropertyInfoTable == null)
            {
                PropertyInfoTable = CreatePropertyTable();
            }
            return PropertyInfoTable;
        }

        /// <summary>
        /// The property table of an object node: every property of the node, included when it is
        /// one of the node's search criteria.
        /// </summary>
        public DataTable GetPropertyDetails(AAObjectNode node)
        {
            DataTable table = CreatePropertyTable();
            if (node == null || node.objNode == null)
            {
                return table;
            }
            foreach (AAOABObjectProperty property in node.objNode.Properties)
            {
                table.Rows.Add(node.SearchCriteria.Contains(property.Name), property.Name, property.Value ?? string.Empty, string.Empty, false);
            }
            return table;
        }

        /// <summary>
        /// Writes the property table back into the node: values of its properties, and its search
        /// criteria from the included rows.
        /// </summary>
        public void UpdatePropertyDetails(AAObjectNode node)
        {
            if (node == null || node.objNode == null || PropertyInfoTable == null)
            {
                return;
            }
            node.SearchCriteria.Clear();
            foreach (DataRow row in PropertyInfoTable.Rows)
            {
                string name = Convert.ToString(row[(int)TableColumn.Property]);
                AAOABObjectProperty property = node.objNode.Properties.Find(p => p.Name == name);
                if (property != null)
                {
                    property.Value = Convert.ToString(row[(int)TableColumn.Value]);
                }
                if (Convert.ToBoolean(row[(int)TableColumn.CheckedStatus]))
                {
                    node.SearchCriteria.Add(name);
                }
            }
        }

        /// <summary>
        /// A table of an older layout (without the type and checkpoint columns) in the current
        /// layout; a table in the current layout is returned as it is.
        /// </summary>
        public DataTable UpgradeBackwardObjectPropertiesTable(DataTable table)
        {
            if (table == null || table.Columns.Count >= 5)
            {
                return table;
            }
            DataTable upgraded = CreatePropertyTable();
            foreach (DataRow row in table.Rows)
            {
                upgraded.Rows.Add(row[0], row[1], table.Columns.Count > 2 ? row[2] : string.Empty, table.Columns.Count > 3 ? row[3] : string.Empty, false);
            }
            return upgraded;
        }

        /// <summary>An empty property table with the columns of <see cref="TableColumn"/>.</summary>
        protected static DataTable CreatePropertyTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add(TableColumn.CheckedStatus.ToString(), typeof(bool));
            table.Columns.Add(TableColumn.Property.ToString(), typeof(string));
            table.Columns.Add(TableColumn.Value.ToString(), typeof(string));
            table.Columns.Add(TableColumn.PropType.ToString(), typeof(string));
            table.Columns.Add(TableColumn.CheckpointStatus.ToString(), typeof(bool));
            return table;
        }
        #endregion

        #region Actions
        /// <summary>
        /// The names of the actions that an object of the given type and technology offers: the
        /// common object actions, and those of its kind (check box, combo box, table, ...).
        /// </summary>
        public List<string> GetActionList(string objectType, AAOABTechnologyType technology)
        {
            List<AAOABObjectAction> actions = new List<AAOABObjectAction>
            {
                AAOABObjectAction.Click, AAOABObjectAction.DoubleClick, AAOABObjectAction.Exist,
                AAOABObjectAction.NotExist, AAOABObjectAction.GetProperty, AAOABObjectAction.ExtractText,
                AAOABObjectAction.CaptureAnElement, AAOABObjectAction.CaptureProperty,
            };
            string type = (objectType ?? string.Empty).ToUpperInvariant();
            if (type.Contains("CHECKBOX"))
            {
                actions.AddRange(new[] { AAOABObjectAction.Check, AAOABObjectAction.UnCheck, AAOABObjectAction.CheckBoxGetState, AAOABObjectAction.CheckBoxIsChecked, AAOABObjectAction.CheckBoxIsEnabled });
            }
            else if (type.Contains("RADIO"))
            {
                actions.AddRange(new[] { AAOABObjectAction.RadioGetState, AAOABObjectAction.RadioIsChecked });
            }
            else if (type.Contains("COMBO") || type.Contains("LIST") || type.Contains("DROPDOWN"))
            {
                actions.AddRange(new[] { AAOABObjectAction.SelectAComboboxItem, AAOABObjectAction.SelectItemByPosition, AAOABObjectAction.GetSelectedItem, AAOABObjectAction.ComboBoxGetItems, AAOABObjectAction.ComboBoxGetItemCount });
            }
            else if (type.Contains("TABLE"))
            {
                actions.AddRange(new[] { AAOABObjectAction.GetTableCellData, AAOABObjectAction.SelectTableRow, AAOABObjectAction.SelectTableRowByCellValue, AAOABObjectAction.TableGetValue });
            }
            else if (type.Contains("EDIT") || type.Contains("TEXT") || type.Contains("SMARTOBJECT") || type.Contains("BLANK"))
            {
                actions.AddRange(new[] { AAOABObjectAction.SetText, AAOABObjectAction.SetTextboxValue });
            }
            return actions.Select(a => TA.EditorX.UI.StringEnum.GetStringValue(a)).ToList();
        }

        /// <summary>The names of the actions that a coordinate or an image target offers.</summary>
        public List<string> GetActionForImageOrMouse()
        {
            return new[] { AAOABObjectAction.Click, AAOABObjectAction.DoubleClick, AAOABObjectAction.ClickXY, AAOABObjectAction.WaitForImage, AAOABObjectAction.WaitForImageText }
                .Select(a => TA.EditorX.UI.StringEnum.GetStringValue(a)).ToList();
        }
        #endregion
    }
}
