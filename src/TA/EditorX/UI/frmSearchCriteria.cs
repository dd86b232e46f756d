/*
 * Drives a dialog that lists an automation object's search properties in a grid, where rows are
 * ticked in or out and values edited. Opened from the SMART recorder, the grid binds a copy of the
 * property table, draws check box images in column 0, and marks rows that differ from freshly
 * captured details in orange-red. When any such difference exists, an update icon appears, and
 * clicking it saves the details and rebuilds the grid. Opened for bulk edit, the grid binds the
 * caller's table directly, uses a three-state check column, and OK writes that table back to the
 * command.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using Automation;
using Automation.Common;
using Automation.ObjectModel;
using Automation.ObjectAccessibility;

using TA.SMARTRecording;

namespace TA.EditorX.UI
{
    /// <summary>
    /// Find criteria
    /// </summary>
    public partial class frmSearchCriteria : Form
    {
        #region Members

        /// <summary>
        /// Source of the property tables, hidden-row lists and technology, and target of updates;
        /// every path assumes it is set.
        /// </summary>
        private SMARTRecorderCommand myCommand;
        /// <summary>
        /// Chooses between recorder and bulk edit behaviour in nearly every handler.
        /// </summary>
        private frmSMARTRecorder.CommandFrom commandFrom;
        /// <summary>
        /// The caller's table; bound as is in bulk edit, otherwise copied through its default view
        /// on load.
        /// </summary>
        private DataTable objectPropertyTable;
        /// <summary>
        /// When true, recorder mode skips both the change check on load and the edit tracking that
        /// flags modified rows.
        /// </summary>
        private bool isOnlyEnable;

        //AVATAR SUPPORT
        private ToolTip imageToolTip;
        /// <summary>
        /// Text of the tooltip shown over the image-location picture; only the constructor assigns
        /// it here.
        /// </summary>
        private string largeImageLocation;
        /// <summary>
        /// Blue color given to value cells whose text matches value1 or currentPropertyValue.
        /// </summary>
        private Color avatarLocationColor;
        /// <summary>
        /// Compared case-insensitively with value cells in SetPropertyGridColor, CellClick and
        /// CellEndEdit; bulk edit writes it back into a cell left empty or matching.
        /// </summary>
        private string value1 = string.Empty;
        private ToolTip toolTip;
        /// <summary>
        /// Captured object node, set through the AAObjectNode property, used both to compare and to
        /// persist property details.
        /// </summary>
        private AAObjectNode AAObjectNodeData;
        /// <summary>
        /// Second value that the grid colouring and bulk edit checks compare against, like value1.
        /// </summary>
        private string currentPropertyValue = string.Empty;
        /// <summary>
        /// Value cell text when editing began, so CellEndEdit can tell whether the user changed it.
        /// </summary>
        private string editStartValue = string.Empty;
        private bool isAvatarChanged;

        #endregion

        #region Constructor

        /// <summary>
        /// Opens the dialog on a SMART recorder command's property table.
        /// </summary>
        /// <param name="command">The command whose object the properties describe.</param>
        /// <param name="propertyTable">The rows to show; the dialog edits a copy unless in bulk edit.</param>
        /// <param name="from">Where the recorder was opened from.</param>
        /// <param name="onlyEnable">True when rows are only included or excluded, without tracking changed values.</param>
        public frmSearchCriteria(SMARTRecorderCommand command, DataTable propertyTable, frmSMARTRecorder.CommandFrom from, bool onlyEnable)
        {
            // Fields are set before InitializeComponent and InitTechnology, because InitTechnology
            // reads myCommand to fill the header labels.
            myCommand = command;
            objectPropertyTable = propertyTable;
            commandFrom = from;
            isOnlyEnable = onlyEnable;
            imageToolTip = new ToolTip();
            toolTip = new ToolTip();
            avatarLocationColor = Color.Blue;
            largeImageLocation = string.Empty;
            InitializeComponent();
            // Tag mirrors whether the update icon is shown; false means no unsaved difference, so
            // clicking it does nothing.
            helpIcon.Tag = false;
            InitTechnology();
            // The grid is filled on Load rather than here, so the AAObjectNode property can be set
            // after construction and still be used by CheckDataSources.
            Load += new EventHandler(ReLoadGrid);
        }

        #endregion

        #region Methods

        #region Property Table

        /// <summary>
        /// Load handler that picks the table to bind before delegating to the table overload.
        /// </summary>
        private void ReLoadGrid(object sender, EventArgs e)
        {
            if (this.commandFrom == frmSMARTRecorder.CommandFrom.BulkEdit)
            {
                // Bulk edit binds the caller's own table, so cell edits land in it and OK can hand
                // it back.
                ReLoadGrid(objectPropertyTable);
                return;
            }
            // Other modes bind a new table built from the default view, so its row filter and sort
            // apply and edits stay out of the caller's table until Update.
            DataTable dt = objectPropertyTable.DefaultView.ToTable();
            ReLoadGrid(dt);
        }

        /// <summary>
        /// Binds a table and lays out the columns; expects at least five columns in the order
        /// check, property, value, type, checkpoint. Any failure is caught and the remaining layout
        /// steps are skipped.
        /// </summary>
        private void ReLoadGrid(DataTable aTable)
        {
            //Set Datasource of Grid
            try
            {
                gridSearchCriteria.Font = new System.Drawing.Font("Microsoft Sans Serif", 8f);
                // Clearing the source first forces the grid to regenerate its columns for the new
                // table.
                gridSearchCriteria.DataSource = null;
                // Handlers are removed before they may be added back, so repeated reloads after
                // Update never attach them twice.
                gridSearchCriteria.CellPainting -= new DataGridViewCellPaintingEventHandler(gridSearchCriteria_CellPainting);
                gridSearchCriteria.CellMouseEnter -= new DataGridViewCellEventHandler(gridSearchCriteria_CellMouseEnter);
                gridSearchCriteria.DataSource = aTable;
                if (commandFrom == frmSMARTRecorder.CommandFrom.SMARTRecorder)
                {
                    gridSearchCriteria.CellPainting += new DataGridViewCellPaintingEventHandler(gridSearchCriteria_CellPainting);
                    gridSearchCriteria.CellMouseEnter += new DataGridViewCellEventHandler(gridSearchCriteria_CellMouseEnter);
                }

                // Column 0 holds the check image or check box, so it is narrow and has no header
                // text.
                gridSearchCriteria.Columns[0].Width = 20;
                gridSearchCriteria.Columns[0].HeaderText = string.Empty;
                // Sizes the property column to its content once and then fixes that width, so
                // later edits do not resize it.
                gridSearchCriteria.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                int columnWidth = gridSearchCriteria.Columns[1].Width;
                gridSearchCriteria.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.NotSet;
                gridSearchCriteria.Columns[1].Width = columnWidth;
                gridSearchCriteria.Columns[1].ReadOnly = true;
                gridSearchCriteria.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                // Type and checkpoint columns are kept in the data but hidden.
                gridSearchCriteria.Columns[3].Visible = false;
                gridSearchCriteria.Columns[4].Visible = false;

                DataGridViewCheckBoxColumn checkColumn = null;
                if (commandFrom == frmSMARTRecorder.CommandFrom.BulkEdit)
                {
                    // Bulk edit expects column 0 to have been generated as a check box column;
                    // three states let a property stay undecided across the edited commands.
                    checkColumn = (DataGridViewCheckBoxColumn)gridSearchCriteria.Columns[0];
                    checkColumn.ThreeState = true;
                }
                gridSearchCriteria.Columns[0].SortMode = gridSearchCriteria.Columns[1].SortMode
                    = gridSearchCriteria.Columns[2].SortMode = gridSearchCriteria.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;

                // Colouring and hiding run before the change check, because CheckDataSources only
                // shows the update icon for rows that are still visible.
                SetPropertyGridColor();

                if (commandFrom == frmSMARTRecorder.CommandFrom.SMARTRecorder && !isOnlyEnable)
                {
                    CheckDataSources();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets column 0 of every row to the header cell's CheckAll state; the sender must be a
        /// DataGridViewCheckBoxColumnHeaderCell.
        /// </summary>
        void SelectAllColumn1_Clicked(object sender, EventArgs e)
        {
            try
            {
                bool selectAll = (sender as DataGridViewCheckBoxColumnHeaderCell).CheckAll;
                foreach (DataGridViewRow row in gridSearchCriteria.Rows)
                {
                    row.Cells[0].Value = selectAll;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// To store the AAObjectNode
        /// </summary>
        public AAObjectNode AAObjectNode
        {
            get { return AAObjectNodeData; }
            set { AAObjectNodeData = value; }
        }

        /// <summary>
        /// Compares each grid value with freshly captured details for AAObjectNodeData and flags
        /// differences in orange-red.
        /// </summary>
        private void CheckDataSources()
        {
            try
            {
                DataTable dtSearchCriteria = myCommand.GetPropertyDetails(AAObjectNodeData);
                foreach (DataGridViewRow row in gridSearchCriteria.Rows)
                {
                    // A grid property with no match in the captured details gives null, which is
                    // compared as an empty value.
                    string value = (from myRow in dtSearchCriteria.AsEnumerable()
                                    where myRow.Field<string>("Property") == row.Cells[1].Value.ToString()
                                    select myRow.Field<string>("Value")).FirstOrDefault();

                    if (value == null)
                        value = string.Empty;

                    // The comparison is case-sensitive: grid "OK" against captured "Ok" is
                    // flagged. A null property or value cell throws, and the catch ends the loop
                    // for the rows left.
                    if (!(row.Cells[2].Value.ToString().Equals(value.ToString())))
                    {
                        row.Cells[1].Style.ForeColor = Color.OrangeRed;
                        row.Cells[2].Style.ForeColor = Color.OrangeRed;
                        // The icon is shown once, on the first visible differing row; hidden rows
                        // are coloured but never reveal it.
                        if (!Convert.ToBoolean(helpIcon.Tag) && row.Visible)
                            SetAvatarImageVisibility(true);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// To set the color of the property grid
        /// </summary>
        private void SetPropertyGridColor()
        {
            try
            {
                // The returned table is not used here.
                myCommand.GetPropertyDetails();
                for (int rowIndex = 0; rowIndex < gridSearchCriteria.Rows.Count; rowIndex++)
                {
                    // Value cells matching value1 or currentPropertyValue, ignoring case, are
                    // painted blue; while both are empty, every row with an empty value matches.
                    if (Convert.ToString(gridSearchCriteria.Rows[rowIndex].Cells[2].Value).ToLower().Equals(value1.ToLower()) ||
                        Convert.ToString(gridSearchCriteria.Rows[rowIndex].Cells[2].Value).ToLower().Equals(currentPropertyValue.ToLower()))
                    {
                        gridSearchCriteria.Rows[rowIndex].Cells[2].Style.ForeColor = avatarLocationColor;
                    }
                    // Rows named in the command's hideRowName list are hidden, whatever the
                    // technology.
                    if (myCommand.hideRowName.Contains(Convert.ToString(gridSearchCriteria.Rows[rowIndex].Cells[1].Value)))
                    {
                        // Binding is suspended while the row is hidden because DataGridView does
                        // not allow the row tied to the currency manager's current position to be
                        // made invisible while binding is active.
                        CurrencyManager currencyManager1 =
                        (CurrencyManager)this.BindingContext[gridSearchCriteria.DataSource];
                        // SuspendBinding and ResumeBinding wrap the change because a bound
                        // DataGridView refuses to hide the row at the current position.
                        currencyManager1.SuspendBinding();
                        gridSearchCriteria.Rows[rowIndex].Visible = false;
                        currencyManager1.ResumeBinding();
                        //object id stays visible unless its technology is excluded
                        if (gridSearchCriteria.Rows[rowIndex].Cells[1].Value.ToString().Equals(StringEnum.GetStringValue(AAOABObjectPropertyName.ObjectID)) && !myCommand.ObejctIdExcludeTech.Contains(myCommand.Technology))
                        {
                            // ObjectID is shown again after hiding unless the command's technology
                            // is in ObejctIdExcludeTech.
                            gridSearchCriteria.Rows[rowIndex].Visible = true;
                        }
                    }
                    else
                    {   
                        //background color and fore color rows are read only outside HTML
                        if (myCommand.Technology != AAOABTechnologyType.HTML
                            &&
                            (Convert.ToString(gridSearchCriteria.Rows[rowIndex].Cells[1].Value).Equals(StringEnum.GetStringValue(AAOABObjectPropertyName.BACKGROUNDCOLOR)) ||
                            Convert.ToString(gridSearchCriteria.Rows[rowIndex].Cells[1].Value).Equals(StringEnum.GetStringValue(AAOABObjectPropertyName.FORECOLOR))))
                        {
                            // The continue skips the HTML check, which could not match anyway
                            // because this branch is never HTML.
                            gridSearchCriteria.Rows[rowIndex].ReadOnly = true;
                            continue;
                        }

                        //hide the rows in HTML
                        if (myCommand!=null && myCommand.Technology == AAOABTechnologyType.HTML && myCommand.HtmlExcludedRows.Contains(Convert.ToString(gridSearchCriteria.Rows[rowIndex].Cells[1].Value)))
                        {
                            // HTML rows named in HtmlExcludedRows are hidden; no binding
                            // suspension surrounds this call.
                            gridSearchCriteria.Rows[rowIndex].Visible = false;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion
        #region Events

        /// <summary>
        /// To enable or diable F2 support for gridsearch criteria and simcosearch criteria
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // On F2 in a TextBox, opens the variable selector and appends the chosen variable to
            // the text; grid text editors qualify because DataGridViewTextBoxEditingControl
            // derives from TextBox.
            try
            {
                if (e.KeyCode == Keys.F2)
                {
                    Control control = sender as Control;
                    if (control as TextBox != null)
                    {
                        F2Support.ShowVaribleSelector(null, myCommand.MyCommand, true, true, true, true, false, false, true);
                        // An empty selection leaves the text unchanged.
                        if (F2Support.SelectedVariable != string.Empty)
                            control.Text += F2Support.SelectedVariable;
                        return;
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only the value column, column 2, is handled.
        /// </summary>
        private void gridSearchCriteria_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 2)
                {
                    if (commandFrom == frmSMARTRecorder.CommandFrom.BulkEdit)
                    {
                        // In bulk edit, edited text is shown black until CellEndEdit decides its
                        // final color.
                        gridSearchCriteria.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Black;
                    }
                    else
                    {
                        if (!isOnlyEnable)
                        {
                            // Recorded for CellEndEdit; a null value here throws, and the catch
                            // rethrows it.
                            editStartValue = gridSearchCriteria.Rows[e.RowIndex].Cells[2].Value.ToString();
                        }
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// In recorder mode column 0 holds an image whose Tag stores the checked state, so a click
        /// swaps the image instead of toggling a check box.
        /// </summary>
        private void gridSearchCriteria_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (commandFrom == frmSMARTRecorder.CommandFrom.SMARTRecorder)
                {
                    // The ImageLocation row, matched ignoring case, cannot be toggled; header
                    // clicks, row -1, are ignored too.
                    if (e.ColumnIndex == 0 && e.RowIndex >= 0 && gridSearchCriteria.Rows[e.RowIndex].Cells[1].Value.ToString().ToLower() != "imagelocation")
                    {
                        Image img = null;
                        // The state is read from the Tag of the image currently in the cell: an
                        // unchecked row becomes checked, any other becomes unchecked.
                        if ((gridSearchCriteria.Rows[e.RowIndex].Cells[0].Value as Image).Tag.ToString().ToLower().Equals("false"))
                        {
                            // Tag "false" (a false bool gives "False", lowered) becomes a checked
                            // image tagged true; cButtonUpdate_Click later reads these tags.
                            img = Routines.GetImage(AutomationImage.CheckBoxChecked);
                            img.Tag = true;
                        }
                        else
                        {
                            img = Routines.GetImage(AutomationImage.CheckBoxUnChecked);
                            img.Tag = false;
                        }
                        gridSearchCriteria.Rows[e.RowIndex].Cells[0].Value = img;
                    }
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// In bulk edit, one click on an editable value cell enters edit mode directly.
        /// </summary>
        private void gridSearchCriteria_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (commandFrom == frmSMARTRecorder.CommandFrom.BulkEdit)
                {
                    if (e.ColumnIndex == 2 && (!gridSearchCriteria.Rows[e.RowIndex].Cells[e.ColumnIndex].ReadOnly))
                    {
                        // Commits any pending edit first, so the value tested below is the
                        // committed one.
                        gridSearchCriteria.EndEdit();
                        if (gridSearchCriteria.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString() == string.Empty ||
                            gridSearchCriteria.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().ToLower().Equals(value1.ToLower()) ||
                            gridSearchCriteria.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().ToLower().Equals(currentPropertyValue.ToLower()))
                        {
                            // Empty or matching values are cleared so the user starts typing on an
                            // empty cell.
                            gridSearchCriteria.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = string.Empty;
                        }
                        //Selecting the cell and starting edit mode(F2) while clicking once
                        gridSearchCriteria.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                        // BeginEdit(true) starts editing with all the cell's text selected.
                        gridSearchCriteria.BeginEdit(true);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Decides the final color of an edited value cell and, in recorder mode, flags changed
        /// rows.
        /// </summary>
        private void gridSearchCriteria_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 2)
                {
                    if (commandFrom == frmSMARTRecorder.CommandFrom.BulkEdit)
                    {
                        // In bulk edit an empty or matching value is restored to value1 and
                        // painted blue; anything else is painted black as a user value.
                        if (gridSearchCriteria.CurrentCell.Value.ToString() == string.Empty ||
                            gridSearchCriteria.CurrentCell.Value.ToString().ToLower().Equals(value1.ToLower()) ||
                            gridSearchCriteria.CurrentCell.Value.ToString().ToLower().Equals(currentPropertyValue.ToLower()))
                        {
                            gridSearchCriteria.CurrentCell.Value = value1;
                            //set property color 
                            gridSearchCriteria.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = avatarLocationColor;
                        }
                        else
                        {
                            gridSearchCriteria.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        if (!isOnlyEnable)
                        {
                            // The change test compares the cell's object with the string saved at
                            // CellBeginEdit through Equals, so a string "abc" edited to "abd" is
                            // flagged orange-red and the update icon appears.
                            if (this.commandFrom == frmSMARTRecorder.CommandFrom.SMARTRecorder)
                                if (!gridSearchCriteria.CurrentCell.Value.Equals(editStartValue))
                                {
                                    gridSearchCriteria.Rows[gridSearchCriteria.CurrentRow.Index].Cells[1].Style.ForeColor = Color.OrangeRed;
                                    gridSearchCriteria.Rows[gridSearchCriteria.CurrentRow.Index].Cells[2].Style.ForeColor = Color.OrangeRed;
                                    SetAvatarImageVisibility(true);
                                }
                        }
                    }
                }
                // Called at the end of every branch, so the edit is committed.
                gridSearchCriteria.EndEdit();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// DataGridView reuses its editing control between cells, so the KeyDown handler is removed
        /// before it is added to keep exactly one subscription.
        /// </summary>
        private void gridSearchCriteria_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                DataGridViewTextBoxEditingControl tb = e.Control as DataGridViewTextBoxEditingControl;
                if (tb != null)
                {
                    tb.KeyDown -= new KeyEventHandler(box_KeyDown);
                    tb.KeyDown += new KeyEventHandler(box_KeyDown);
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// To paint a new item in datagridview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gridSearchCriteria_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Replaces the default drawing of column 0's header in recorder mode only.
            try
            {
                if (e.RowIndex == -1 && this.commandFrom == frmSMARTRecorder.CommandFrom.SMARTRecorder)
                {
                    if (e.ColumnIndex == 0)
                    {
                        // A 16 by 16 box inset two pixels right and one down from the header's
                        // corner.
                        Rectangle newRect = new Rectangle(e.CellBounds.X + 2, e.CellBounds.Y + 1, 16, 16);
                        using (Brush forecolorBrush = new SolidBrush(gridSearchCriteria.GridColor))
                        using (Brush backgroundBrush = new SolidBrush(e.CellStyle.BackColor))
                        using (Pen mypen = new Pen(forecolorBrush))
                        {
                            // Background, bottom line and right line are drawn by hand because
                            // e.Handled below stops the grid from drawing the header itself.
                            e.Graphics.FillRectangle(backgroundBrush, e.CellBounds);
                            // Draw lines around the cell.
                            e.Graphics.DrawLine(mypen,
                            e.CellBounds.Left, e.CellBounds.Bottom - 1,
                            e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);

                            e.Graphics.DrawLine(mypen,
                            e.CellBounds.Right - 1, e.CellBounds.Top,
                            e.CellBounds.Right - 1, e.CellBounds.Bottom);

                            // draw a new rectangle within
                            e.Graphics.DrawRectangle(Pens.Blue, newRect);
                            e.Paint(newRect, DataGridViewPaintParts.Background | DataGridViewPaintParts.Border |
                                DataGridViewPaintParts.ContentBackground | DataGridViewPaintParts.ErrorIcon |
                                 DataGridViewPaintParts.Focus | DataGridViewPaintParts.SelectionBackground);

                            // Draws the tick image over the box; without Handled the grid would
                            // paint the default header over it.
                            e.Graphics.DrawImage(Routines.GetImage(AutomationImage.Tick), newRect);
                            e.Handled = true;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// To handle when mouse enter in the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void gridSearchCriteria_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Sets the column 0 tooltip text for a row when the mouse enters it; header cells, row
            // -1, are skipped.
            try
            {
                if (e.RowIndex > -1)
                {
                    if (e.ColumnIndex == 0)
                        gridSearchCriteria.Rows[e.RowIndex].Cells[0].ToolTipText = "Select all properties to find";
                }
            }
            catch
            {
                //for safer access
            }
        }

        /// <summary>
        /// To build the property table shown in the grid
        /// </summary>
        private DataTable SelectedPropertyTable(DataTable propertyTable)
        {
            // Converts a property table into the five-column shape the grid binds in recorder
            // mode, changing the check and checkpoint columns into tagged images.
            DataTable selectedTable = new DataTable();
            try
            {
                selectedTable.Columns.Add(SMARTRecorderBase.TableColumn.CheckedStatus.ToString(), typeof(Image));
                selectedTable.Columns.Add(SMARTRecorderBase.TableColumn.Property.ToString(), typeof(string));
                selectedTable.Columns.Add(SMARTRecorderBase.TableColumn.Value.ToString(), typeof(string));
                selectedTable.Columns.Add(SMARTRecorderBase.TableColumn.PropType.ToString(), typeof(string));
                selectedTable.Columns.Add(SMARTRecorderBase.TableColumn.CheckpointStatus.ToString(), typeof(Image));
                // Reads the source by column position, 0 to 4, not by name, so source column order
                // matters.
                for (int rowIndex = 0; rowIndex < propertyTable.Rows.Count; rowIndex++)
                {
                    List<object> rowValues = new List<object>();
                    Image img;
                    // Only text equal to "false", ignoring case, gives an unchecked image; "True",
                    // an empty string or DBNull (whose text is empty) all give a checked image.
                    if (propertyTable.Rows[rowIndex][0].ToString().ToLower().Equals("false"))
                    {
                        img = Routines.GetImage(AutomationImage.CheckBoxUnChecked);
                        img.Tag = false;
                    }
                    else
                    {
                        img = Routines.GetImage(AutomationImage.CheckBoxChecked);
                        img.Tag = true;
                    }
                    rowValues.Add(img);
                    rowValues.Add(propertyTable.Rows[rowIndex][1]);
                    rowValues.Add(propertyTable.Rows[rowIndex][2]);
                    rowValues.Add(propertyTable.Rows[rowIndex][3]);
                    if (propertyTable.Rows[rowIndex][4].ToString().ToLower().Equals("false"))
                    {
                        img = Routines.GetImage(AutomationImage.CheckBoxUnChecked);
                        img.Tag = false;
                    }
                    else
                    {
                        img = Routines.GetImage(AutomationImage.CheckBoxChecked);
                        img.Tag = true;
                    }
                    rowValues.Add(img);
                    selectedTable.Rows.Add(rowValues.ToArray());
                }
            }
            catch
            {
            }
            // If an exception occurs, the rows added so far are returned.
            return selectedTable;
        }

        /// <summary>
        /// To execute when process is cancel
        /// </summary>
        private void cButtonCancel_Click(object sender, EventArgs e)
        {            
            //closing
            this.DialogResult = DialogResult.Cancel;
            // Cancel leaves myCommand.PropertyInfoTable untouched in every mode.
            this.Close();
        }

        /// <summary>
        /// On action client
        /// </summary>
        private void cButtonOk_Click(object sender, EventArgs e)
        {
            // In bulk edit the bound table is the caller's own table, so this hands that edited
            // table to the command.
            if (this.commandFrom == frmSMARTRecorder.CommandFrom.BulkEdit)
                myCommand.PropertyInfoTable = (DataTable)gridSearchCriteria.DataSource;
            //closing
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// To edit the condtion to find objects
        /// </summary>
        void box_KeyDown(object sender, KeyEventArgs e)
        {
            // F2 is forwarded to sSearch_KeyDown only while the first selected cell is being
            // edited; with no selected cell the index throws and the catch rethrows it.
            try
            {
                TextBox tb = sender as TextBox;
                if (tb ==null)
                {
                    return;
                }
                if (e.KeyCode == Keys.F2 && gridSearchCriteria.SelectedCells[0].IsInEditMode)
                {
                    sSearch_KeyDown(tb, e);
                }
               
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// To access the find criteria
        /// </summary>
        public DataTable Properties
        {
            // Returns whatever table is bound: the caller's table in bulk edit, a copy in other
            // modes, or the table built by Update.
            get
            {
                return (DataTable)gridSearchCriteria.DataSource;
            }
        }

        #endregion
        /// <summary>
        /// To update the find criteria
        /// </summary>
        private void cButtonUpdate_Click(object sender, EventArgs e)
        {
            // Saves the captured details, copies check states into the command's table, and
            // rebuilds the grid from it.
            try
            {
                // Tag false means the icon is hidden, so clicks have nothing to save.
                if (helpIcon.Tag.ToString().ToLower().Equals("false"))
                    return;
                if (AAObjectNodeData != null)
                {
                    myCommand.UpdatePropertyDetails(AAObjectNodeData);
                }

                // Rows are matched by index, so the grid and PropertyInfoTable must hold the same
                // rows in the same order; hidden rows are copied too.
                for (int rowIndex = 0; rowIndex < gridSearchCriteria.RowCount; rowIndex++)
                {
                    myCommand.PropertyInfoTable.Rows[rowIndex][0] = ((gridSearchCriteria.Rows[rowIndex].Cells[0].Value as Image).Tag.ToString().ToLower().Equals("true"));
                }
                // Setting the property also hides the image-location picture and the icon in
                // recorder mode.
                this.IsAvatarChanged = false;
                // The reload runs CheckDataSources, which may show the icon again for remaining
                // differences, so the call after it hides the icon last.
                ReLoadGrid(SelectedPropertyTable(myCommand.PropertyInfoTable));
                SetAvatarImageVisibility(false);
            }
            catch
            {
                //for safer side
            }
        }

        #endregion

        #region Avatar supports

        /// <summary>
        /// Raises the tooltip display time to 20,000 milliseconds before setting the text.
        /// </summary>
        private void txtBox_AvatorMouseHover(object sender, EventArgs e)
        {
            try
            {
                imageToolTip.AutoPopDelay = 20000;
                imageToolTip.SetToolTip(txtBoxPath, largeImageLocation);
            }
            catch
            {
            }
        }

        private void txtBox_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                imageToolTip.Hide(sender as Control);
            }
            catch
            {
            }
        }

        /// <summary>
        /// To store the imag property betwenn call
        /// </summary>
        public bool IsAvatarChanged
        {
            get { return isAvatarChanged; }
            // Setting the property shows or hides the image-location picture and the update icon
            // in recorder mode.
            set
            {
                isAvatarChanged = value;
                UpdateAvatorImageLocationProperty(value);
            }
        }

        /// <summary>
        /// To update the image location property
        /// </summary>
        /// <param name="visible"></param>
        private void UpdateAvatorImageLocationProperty(bool visible)
        {
            try
            {
                // In bulk edit the visibility of both the image-location picture and the icon is
                // left as it was.
                if (this.commandFrom == frmSMARTRecorder.CommandFrom.SMARTRecorder)
                {
                    txtBoxPath.Visible = visible;
                    SetAvatarImageVisibility(visible);
                }
            }
            catch
            {
            }
        }       

        /// <summary>
        /// To update avatar image location property
        /// </summary>
        /// <param name="visible"></param>
        private void SetAvatarImageVisibility(bool visible)
        {
            // Shows or hides the update icon and keeps its Tag equal to the shown state, which
            // CheckDataSources and cButtonUpdate_Click both read.
            try
            {
                if (visible)
                {
                    // The image is set only when showing; hiding keeps the last image.
                    helpIcon.BackgroundImage = Routines.GetImage(AutomationImage.UpdateProperty);
                    helpIcon.Cursor = Cursors.Hand;
                }
                helpIcon.Visible = visible;
                helpIcon.Tag = visible;
            }
            catch
            {
                //for safer side
            }
        }

        private void imageDataSource_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                toolTip.SetToolTip(helpIcon, AutomationMessage.MSG_UPDATE_CHANGED_PERSIST);
            }
            catch
            {
                //for safer access
            }
        }

        private void imageDataSource_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                toolTip.Hide(sender as Control);
            }
            catch
            {
                //for safer access
            }
        }

        #endregion

        #region HTML Object UI

        /// <summary>
        /// Fills the header labels: lbAutomationObjectValue gets the short technology code and
        /// lblTechValue gets the object type. If the lookup throws, for example on a null smart
        /// object, the labels keep their designer text.
        /// </summary>
        private void InitTechnology()
        {
            try
            {
                string tech = GetTechnologyName(Convert.ToString(myCommand.AASmartObject.Technology));

                // SendToBack changes only the stacking order of overlapping labels inside panel1.
                lblJavaDetailsValue.SendToBack();
                lbAutomationObjectValue.Text = tech;
                lbAutomationObjectValue.SendToBack();
                lblObjectTypeValue.SendToBack();
                lblTechValue.Text = myCommand.ObjectType;

                lbAutomationObjectValue.SendToBack();
            }
            catch
            {
            }
        }


        /// <summary>
        /// To Method Technologies the Name 
        /// </summary>
        /// <param name="technologyName">Technlps</param>
        /// <returns>string</returns>
        private String GetTechnologyName(String technologyName)
        {
            // Matches without case: "WebFrame" becomes "webframe" and gives "HTML"; a name not
            // listed gives an empty string, and a null name throws.
            switch (technologyName.ToLower())
            {
                case "winform": //WinForms into Windows
                    return "WIN";

                case "webframe":  // WebFrame to HTML
                    return "HTML";

                case "java": //java to Java
                    return "JAVA";

                case "flex": // Flex to UI
                    return "UI";

                case "wpf": // To WPF into WPF
                    return "WPF";

                default:
                    return string.Empty;
            }
        }
      

        #endregion
    }
}
