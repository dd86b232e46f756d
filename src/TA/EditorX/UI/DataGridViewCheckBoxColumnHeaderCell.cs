/*
 * Draws a check box glyph over a grid column header and flips a checked flag when the glyph is
 * left-clicked. Paint draws the standard header first. It then stores the glyph's bounds and picks
 * one of four renderer states from the checked flag and a hover flag that mouse enter and leave
 * maintain. A click inside the stored size toggles the flag, invalidates the grid and raises
 * CheckedChanged.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

using System.ComponentModel;

namespace TA.EditorX.UI
{
    /// <summary>
    /// The static constructor calls LicenseManager.Validate, which throws a LicenseException when
    /// no valid license is granted for this type.
    /// </summary>
    [LicenseProvider(typeof(global::Licensing.LicenseKeyProvider))]
    public class DataGridViewCheckBoxColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        private bool isChecked;
        private System.Drawing.Rectangle checkBoxBounds;
        /// <summary>
        /// Backing delegate for CheckedChanged; it is null while nobody subscribes.
        /// </summary>
        private System.EventHandler checkedChanged;
        /// <summary>
        /// Set by OnMouseEnter and cleared by OnMouseLeave; Paint reads it to choose a hot or
        /// normal glyph.
        /// </summary>
        private bool isHot;

        static DataGridViewCheckBoxColumnHeaderCell()
        {
            LicenseManager.Validate(typeof(DataGridViewCheckBoxColumnHeaderCell));
        }

        public DataGridViewCheckBoxColumnHeaderCell()
        {
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates dataGridViewElementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, dataGridViewElementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // The glyph sits 4 pixels in from the cell's top-left corner: in a cell at (120,0) it
            // is drawn at (124,4), and its box is the area that a click toggles.
            System.Drawing.Point glyphLocation = new System.Drawing.Point(cellBounds.Location.X + 4, cellBounds.Location.Y + 4);
            // The size is always measured for the unchecked normal state, and the click hit test
            // reuses it.
            this.checkBoxBounds = new Rectangle(glyphLocation, CheckBoxRenderer.GetGlyphSize(graphics, CheckBoxState.UncheckedNormal));
            Boolean checkedState = this.isChecked;
            if (checkedState)
            {
                Boolean hotChecked = this.isHot;
                if (hotChecked)
                {
                    CheckBoxRenderer.DrawCheckBox(graphics, glyphLocation, CheckBoxState.CheckedHot);
                    return;
                }
                CheckBoxRenderer.DrawCheckBox(graphics, glyphLocation, CheckBoxState.CheckedNormal);
                return;
            }
            Boolean hotUnchecked = this.isHot;
            if (hotUnchecked)
            {
                CheckBoxRenderer.DrawCheckBox(graphics, glyphLocation, CheckBoxState.UncheckedHot);
                return;
            }
            CheckBoxRenderer.DrawCheckBox(graphics, glyphLocation, CheckBoxState.UncheckedNormal);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            // Right and middle clicks neither toggle the box nor reach the base handler.
            if (e.Button == MouseButtons.Left)
            {
                // The hit test uses the glyph's size at a fixed (4, 4) origin, because e.Location
                // is relative to the cell; checkBoxBounds is only set by Paint, so before the
                // first paint the area is empty and every click goes to the base.
                Rectangle hitArea = new Rectangle(new System.Drawing.Point(4, 4), this.checkBoxBounds.Size);
                if (hitArea.Contains(e.Location))
                {
                    this.isChecked = !this.isChecked;
                    // The whole grid is invalidated so that the new glyph is drawn. Handlers
                    // called below already see the new value through CheckAll.
                    this.DataGridView.Invalidate();
                    EventHandler handler = this.checkedChanged;
                    if (handler != null)
                    {
                        // The sender is this cell, and the mouse arguments are passed typed as
                        // EventArgs, so a handler may cast them back.
                        handler(this, (EventArgs)e);
                    }
                }
                else
                {
                    base.OnMouseClick(e);
                }
            }
        }

        protected override void OnMouseEnter(int rowIndex)
        {
            // No repaint is requested here, so the hot glyph appears at the next Paint.
            this.isHot = true;
            base.OnMouseEnter(rowIndex);
        }

        protected override void OnMouseLeave(int rowIndex)
        {
            this.isHot = false;
            base.OnMouseLeave(rowIndex);
        }

        /// <summary>
        /// Setting this raises no CheckedChanged and does not invalidate the grid.
        /// </summary>
        public Boolean CheckAll
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                this.isChecked=value;
            }
        }

        public event System.EventHandler CheckedChanged
        {
            // Lock-free add: a combined delegate is built and swapped in only if the field still
            // holds the delegate that was read. Otherwise the loop retries, so concurrent
            // subscriptions are not lost.
            add
            {
                EventHandler current = this.checkedChanged;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler value2 = (EventHandler)System.Delegate.Combine(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.checkedChanged, value2, expected);
                }
                while ((current != expected));
            }
            // The same retry loop handles removal; removing a handler that was never added leaves
            // the list unchanged.
            remove
            {
                EventHandler current = this.checkedChanged;
                EventHandler expected;
                do
                {
                    expected = current;
                    EventHandler value2 = (EventHandler)System.Delegate.Remove(expected, value);
                    current = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.checkedChanged, value2, expected);
                }
                while ((current != expected));
            }
        }
    }
}
