using System.Windows.Forms;
using System;
using System.Drawing;
using System.Windows.Forms.VisualStyles;

using System.ComponentModel;

namespace TA.EditorX.UI
{
    [LicenseProvider(typeof(global::Licensing.LicenseKeyProvider))]
    public class DataGridViewCheckBoxColumnHeaderCell : DataGridViewColumnHeaderCell
    {
        private bool isChecked;
        private System.Drawing.Rectangle checkBoxBounds;
        private System.EventHandler checkedChanged;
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
            // A 3-pixel inset on each side: a 100x24 cell at (0,0) gives a 94x18 box at (3,3).
            this.checkBoxBounds = new Rectangle(cellBounds.Location.X + 3, cellBounds.Location.Y + 3, cellBounds.Width - 6, cellBounds.Height - 6);
            Boolean checkedState = this.isChecked;
            if (checkedState)
            {
                Boolean hotChecked = this.isHot;
                if (hotChecked)
                {
                    // The glyph is drawn at (4,4) on the graphics, whatever the cell's own
                    // location.
                    CheckBoxRenderer.DrawCheckBox(graphics, new System.Drawing.Point(4, 4), CheckBoxState.CheckedHot);
                    return;
                }
                CheckBoxRenderer.DrawCheckBox(graphics, new System.Drawing.Point(4, 4), CheckBoxState.CheckedNormal);
                return;
            }
            Boolean hotUnchecked = this.isHot;
            if (hotUnchecked)
            {
                CheckBoxRenderer.DrawCheckBox(graphics, new System.Drawing.Point(4, 4), CheckBoxState.UncheckedHot);
                return;
            }
            CheckBoxRenderer.DrawCheckBox(graphics, new System.Drawing.Point(4, 4), CheckBoxState.UncheckedNormal);
        }

        protected override void OnMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // The hit test uses the stored size but a fixed (3, 3) origin, because e.Location
                // is relative to the cell; checkBoxBounds is only set by Paint, so before the
                // first paint the area is empty and every click goes to the base.
                Rectangle hitArea = new Rectangle(new System.Drawing.Point(3, 3), this.checkBoxBounds.Size);
                if (hitArea.Contains(e.Location))
                {
                    this.isChecked = !this.isChecked;
                    // The whole grid is repainted, not just this cell, so any column drawn from
                    // CheckAll picks up the new state.
                    this.DataGridView.Invalidate();
                    EventHandler handler = this.checkedChanged;
                    if (handler != null)
                    {
                        // The mouse event args are passed on as the EventArgs, so a handler can
                        // cast them back to read the button and location.
                        handler(this, (EventArgs)e);
                    }
                }
                else
                {
                    // Clicks outside the checkbox keep the normal header behaviour, such as
                    // sorting; a click on the checkbox never reaches the base.
                    base.OnMouseClick(e);
                }
            }
        }

        protected override void OnMouseEnter(int rowIndex)
        {
            // isHot only picks the glyph style; the hot look shows on the next repaint.
            this.isHot = true;
            base.OnMouseEnter(rowIndex);
        }

        protected override void OnMouseLeave(int rowIndex)
        {
            this.isHot = false;
            base.OnMouseLeave(rowIndex);
        }

        public Boolean CheckAll
        {
            get
            {
                return this.isChecked;
            }
            set
            {
                // Setting CheckAll neither repaints nor raises CheckedChanged; callers must
                // invalidate the grid themselves.
                this.isChecked=value;
            }
        }

        public event System.EventHandler CheckedChanged
        {
            add
            {
                // Lock-free subscribe: the combined delegate is retried until no other thread has
                // changed the field in between.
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
