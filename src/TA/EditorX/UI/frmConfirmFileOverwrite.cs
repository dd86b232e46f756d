/*
 * Shows a modal Yes/No prompt about overwriting an existing file. When the file has the task-file
 * extension, the load handler puts the quoted file name into the label. It then counts wrapped
 * lines with SplitTextIntoLines, which calls IsTextWiderThan to measure text. If there are more
 * than two lines, it grows the panel, label and form and moves both buttons down. Other files get
 * a fixed message. The "Yes" button sets DialogResult.Yes and the "No" button sets
 * DialogResult.No. When the form is shown with ShowDialog, either choice closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Automation.Common;
using Licensing;
using TA.CustomControls;
namespace TA.EditorX.UI
{
    [LicenseProvider(typeof(LicenseKeyProvider))]
    public class frmConfirmFileOverwrite : Form
    {
        private System.ComponentModel.IContainer components;
        private TA.CustomControls.AAPanel aaGeneralPanelText;
        private TA.CustomControls.AACommandButton aaCommandGeneralCancel;
        private TA.CustomControls.AACommandButton aaCommandGeneralOK;
        private TA.CustomControls.AALabel lblText;
        private System.Windows.Forms.PictureBox TopLeft1;
        private string _fileName = string.Empty;

        static frmConfirmFileOverwrite()
        {
            LicenseManager.Validate(typeof(frmConfirmFileOverwrite));
        }

        public frmConfirmFileOverwrite(string strFileName)
        {
            InitializeComponent();
            // This replaces the icon loaded from resources in InitializeComponent.
            Icon = Routines.GetWindowIcon();
            _fileName = strFileName;
        }

        private void CancelProcess(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
        }

        private void ProceedWithProcess(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
        }

        private void frmConfirmFileOverwrite_Load(object sender, EventArgs e)
        {
            // GetExtension includes the dot, and Equals compares ordinally and case-sensitively,
            // so an upper-case extension falls through to the fixed message.
            if (Path.GetExtension(_fileName).Equals(ControllerConstants.taskFileExtension))
            {
                lblText.Text = lblText.Text.Replace("{0}", "\"" + _fileName + "\"");
                // The designer's hard line break is removed so that only measured width decides
                // the wrapping; the 50-pixel reduction leaves a margin inside the label.
                List<string> lines = SplitTextIntoLines(lblText.Text.Replace("\r\n", ""), lblText.Width - 50);
                if (lines.Count > 2)
                {
                    // Example: 4 lines add (4-2)*10+8 = 28 pixels, so the panel grows from 69 to
                    // 97, the form height becomes 167 and the buttons move to y = 105.
                    aaGeneralPanelText.Height += (lines.Count - 2) * 10 + 8;
                    lblText.Height += (lines.Count - 2) * 10 + 8;
                    this.Height = aaGeneralPanelText.Height + 70;
                    aaCommandGeneralCancel.Location = new Point(aaCommandGeneralCancel.Location.X, aaGeneralPanelText.Height + 8);
                    aaCommandGeneralOK.Location = new Point(aaCommandGeneralOK.Location.X, aaGeneralPanelText.Height + 8);
                }
            }
            else
            {
                lblText.Text = "Export file is already present, do you want to overwrite it?";
            }
        }

        /// <summary>
        /// Returns the whole text as a single line when it fits, including empty text. Otherwise it
        /// appends one character at a time and cuts a line each time the buffer becomes too wide.
        /// </summary>
        private List<string> SplitTextIntoLines(string text, float maxWidth)
        {
            List<string> lines = new List<string>();
            StringBuilder currentLine = new StringBuilder();
            int lineLength = 0;
            if (!IsTextWiderThan(text, maxWidth))
            {
                lines.Add(text);
                return lines;
            }

            for (int index = 0; index < text.Length; index++)
            {
                currentLine.Append(text[index].ToString());
                lineLength++;
                if (IsTextWiderThan(currentLine.ToString(), maxWidth))
                {
                    int nextIndex = index + 1;
                    // On the last character there is no look-ahead, so the line is cut at full
                    // length, including the character that overflowed.
                    if (nextIndex != text.Length)
                    {
                        char nextChar = text[nextIndex];
                        if (!nextChar.ToString().Equals(" "))
                        {
                            int lastSpace = currentLine.ToString().LastIndexOf(" ");
                            // A space at index 0 is only the one carried from the previous break,
                            // so a word with no other space is split mid-word.
                            if (lastSpace > 0)
                            {
                                lineLength = lastSpace;
                            }
                        }
                    }

                    // The emitted line ends at the break. The rest, starting with the space when
                    // one was used, carries over in currentLine and counts toward the next line.
                    lines.Add(currentLine.ToString().Substring(0, lineLength));
                    currentLine.Remove(0, lineLength);
                    lineLength = currentLine.Length;
                }
            }

            lines.Add(currentLine.ToString());
            return lines;
        }

        private bool IsTextWiderThan(string text, float maxWidth)
        {
            // Verdana 9 pt matches the lblText font, so measured widths follow what the label
            // draws. Font and Graphics are released after each measurement.
            using (Font font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point))
            using (Graphics graphics = this.CreateGraphics())
            {
                // A new Graphics is created for every measurement, and SplitTextIntoLines calls
                // this once per character.
                if (graphics.MeasureString(text, font).Width > maxWidth)
                {
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// The button named aaCommandGeneralOK reads "No" and calls ProceedWithProcess, while
        /// aaCommandGeneralCancel reads "Yes" and calls CancelProcess; the label's {0} is filled in
        /// at load.
        /// </summary>
        private void InitializeComponent()
        {
           
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfirmFileOverwrite));
                this.aaCommandGeneralOK = new TA.CustomControls.AACommandButton();
                this.aaCommandGeneralCancel = new TA.CustomControls.AACommandButton();
                this.aaGeneralPanelText = new TA.CustomControls.AAPanel();
                this.TopLeft1 = new System.Windows.Forms.PictureBox();
                this.lblText = new TA.CustomControls.AALabel();
                this.aaGeneralPanelText.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.TopLeft1)).BeginInit();
                this.SuspendLayout();
                // 
                // aaCommandGeneralOK
                // 
                this.aaCommandGeneralOK.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
                this.aaCommandGeneralOK.ButtonBackGroundImage = null;
                this.aaCommandGeneralOK.ButtonDisableImage = null;
                this.aaCommandGeneralOK.ButtonEnabled = true;
                this.aaCommandGeneralOK.ButtonText = "No";
                this.aaCommandGeneralOK.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.aaCommandGeneralOK.Cursor = System.Windows.Forms.Cursors.Hand;
                this.aaCommandGeneralOK.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.aaCommandGeneralOK.IsDefault = false;
                this.aaCommandGeneralOK.Location = new System.Drawing.Point(205, 77);
                this.aaCommandGeneralOK.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Arrow;
                this.aaCommandGeneralOK.Name = "aaCommandGeneralOK";
                this.aaCommandGeneralOK.Size = new System.Drawing.Size(62, 22);
                this.aaCommandGeneralOK.TabIndex = 2;
                this.aaCommandGeneralOK.Text = "No";
                this.aaCommandGeneralOK.ToolTip = "";
                this.aaCommandGeneralOK.UseVisualStyleBackColor = false;
                this.aaCommandGeneralOK.OnButtonClick += new System.EventHandler(this.ProceedWithProcess);
                // 
                // aaCommandGeneralCancel
                // 
                this.aaCommandGeneralCancel.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
                this.aaCommandGeneralCancel.ButtonBackGroundImage = null;
                this.aaCommandGeneralCancel.ButtonDisableImage = null;
                this.aaCommandGeneralCancel.ButtonEnabled = true;
                this.aaCommandGeneralCancel.ButtonText = "Yes";
                this.aaCommandGeneralCancel.ButtonTextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.aaCommandGeneralCancel.Cursor = System.Windows.Forms.Cursors.Hand;
                this.aaCommandGeneralCancel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.aaCommandGeneralCancel.IsDefault = false;
                this.aaCommandGeneralCancel.Location = new System.Drawing.Point(128, 77);
                this.aaCommandGeneralCancel.MousePointer = TA.CustomControls.AACommandButton.MouseSymbol.Arrow;
                this.aaCommandGeneralCancel.Name = "aaCommandGeneralCancel";
                this.aaCommandGeneralCancel.Size = new System.Drawing.Size(62, 22);
                this.aaCommandGeneralCancel.TabIndex = 1;
                this.aaCommandGeneralCancel.Text = "Yes";
                this.aaCommandGeneralCancel.ToolTip = "";
                this.aaCommandGeneralCancel.UseVisualStyleBackColor = false;
                this.aaCommandGeneralCancel.OnButtonClick += new System.EventHandler(this.CancelProcess);
                // 
                // aaGeneralPanelText
                // 
                this.aaGeneralPanelText.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
                this.aaGeneralPanelText.Controls.Add(this.lblText);
                this.aaGeneralPanelText.Controls.Add(this.TopLeft1);
                this.aaGeneralPanelText.Dock = System.Windows.Forms.DockStyle.Top;
                this.aaGeneralPanelText.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.aaGeneralPanelText.InnerPanelColor = System.Drawing.Color.FromArgb(238, 238, 230);
                this.aaGeneralPanelText.IsRoundedPanel = true;
                this.aaGeneralPanelText.Location = new System.Drawing.Point(0, 0);
                this.aaGeneralPanelText.Name = "aaGeneralPanelText";
                this.aaGeneralPanelText.OuterBorderColor = System.Drawing.Color.FromArgb(190, 190, 160);
                this.aaGeneralPanelText.Size = new System.Drawing.Size(394, 69);
                this.aaGeneralPanelText.TabIndex = 0;
                this.aaGeneralPanelText.XPosition = TA.CustomControls.AAPanel.PositionType.Default;
                this.aaGeneralPanelText.YPosition = TA.CustomControls.AAPanel.PositionType.Default;
                // 
                // TopLeft1
                // 
                this.TopLeft1.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
                this.TopLeft1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("TopLeft1.BackgroundImage")));
                this.TopLeft1.Location = new System.Drawing.Point(11, 17);
                this.TopLeft1.Name = "TopLeft1";
                this.TopLeft1.Size = new System.Drawing.Size(39, 38);
                this.TopLeft1.TabIndex = 38;
                this.TopLeft1.TabStop = false;
                // 
                // lblMessage
                // 
                this.lblText.BackColor = System.Drawing.Color.FromArgb(238, 238, 230);
                this.lblText.DoNotChangeFont = true;
                this.lblText.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.lblText.ForeColor = System.Drawing.Color.Black;
                this.lblText.Location = new System.Drawing.Point(53, 20);
                this.lblText.Name = "lblMessage";
                this.lblText.Size = new System.Drawing.Size(330, 33);
                this.lblText.TabIndex = 37;
                this.lblText.Text = "Export file is already present at {0},\r\n do you want to overwrite it?";
                // 
                // frmConfirmFileOverwrite
                // 
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
                this.AutoSize = true;
                this.BackColor = System.Drawing.Color.FromArgb(210, 210, 190);
                this.ClientSize = new System.Drawing.Size(394, 110);
                this.Controls.Add(this.aaCommandGeneralOK);
                this.Controls.Add(this.aaCommandGeneralCancel);
                this.Controls.Add(this.aaGeneralPanelText);
                this.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.ForeColor = System.Drawing.Color.Black;
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.MinimumSize = new System.Drawing.Size(400, 138);
                this.Name = "frmConfirmFileOverwrite";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
                this.Text = "Test Automation";
                this.Load += new System.EventHandler(this.frmConfirmFileOverwrite_Load);
                this.aaGeneralPanelText.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.TopLeft1)).EndInit();
                this.ResumeLayout(false);
            
        }
    }
}
