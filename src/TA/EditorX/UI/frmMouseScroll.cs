/*
 * Edits a mouse scroll command in a modal dialog. The panel's Load event fills the direction radio
 * button and two digit-only text boxes from the command's parameters. Save writes those values
 * back and asks the command to validate itself, and only an empty or null result lets the form
 * return OK. Cancel returns without touching the command, but values written by a save that failed
 * validation stay set on it. F2 in a text box opens a variable selector bound to the same command.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Automation;
using Automation.Common;
using TA.CustomControls;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using ProcessMemory;
namespace TA.EditorX.UI
{
	public class frmMouseScroll : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private AACompletePanel faCompletePanel;
		private AALabel aalblScroll;
		private AALineControl aaLineScroll;
		private AALabel aalblOptions;
		private AALineControl aaLineOptions;
		private AARadioButton aarScroll;
		private AALabel aalblIterations;
		private AATextBox aatxtIteration;
		private AATextBox aatxtDelay;
		private AALabel aalblDelayUnit;
		private AALabel aalblDelay;
		private AAF2Tip aaF2Tip;
		/// <summary>
		/// The command being edited: Display reads it, CheckValid writes to it through
		/// SetParameter, and the F2 selector receives it.
		/// </summary>
		private Automation.Core.TaskModel.CommandModel.ICommand prcmd;

		#region Constructor
		/// <summary>
		/// Creates the form for editing the given mouse scroll command
		/// </summary>
		public frmMouseScroll(Automation.Core.TaskModel.CommandModel.ICommand cmd)
		{
		    InitializeComponent();
			prcmd = cmd;
			// Lets Enter and Escape trigger the footer's Save and Cancel buttons, which raise the
			// panel's OnSaveClick and OnCancelClick handlers.
			AcceptButton = faCompletePanel.aaFooterPanel.aabtnSave;
            CancelButton = faCompletePanel.aaFooterPanel.aabtnCancel;
		}

		#endregion

		/// <summary>
		/// Releases the resources used by the form
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
 
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMouseScroll));
			faCompletePanel = new AACompletePanel();
			aalblIterations = new AALabel();
			aatxtIteration = new AATextBox();
			aatxtDelay = new AATextBox();
			aalblDelayUnit = new AALabel();
			aalblDelay = new AALabel();
			aalblOptions = new AALabel();
			aaLineOptions = new AALineControl();
			aarScroll = new AARadioButton();
			aaLineScroll = new AALineControl();
			aalblScroll = new AALabel();
			aaF2Tip = new AAF2Tip();
			faCompletePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// faCompletePanel
			// 
			faCompletePanel.BackColor = Color.FromArgb(210, 210, 190);
			faCompletePanel.CancelTabIndex = 1;
			faCompletePanel.Controls.Add(aaF2Tip);
			faCompletePanel.Controls.Add(aalblScroll);
			faCompletePanel.Controls.Add(aaLineScroll);
			faCompletePanel.Controls.Add(aarScroll);
			faCompletePanel.Controls.Add(aaLineOptions);
			faCompletePanel.Controls.Add(aalblOptions);
			faCompletePanel.Controls.Add(aalblDelay);
			faCompletePanel.Controls.Add(aalblDelayUnit);
			faCompletePanel.Controls.Add(aatxtDelay);
			faCompletePanel.Controls.Add(aatxtIteration);
			faCompletePanel.Controls.Add(aalblIterations);
			faCompletePanel.Dock = DockStyle.Fill;
			faCompletePanel.ExampleVisible = true;
			faCompletePanel.HeaderText = ProcessMemoryPatcher.DecryptStringResource(371668);
			faCompletePanel.HelpIndexExample = 5006;
			faCompletePanel.HelpIndexHowToUse = 5005;
			faCompletePanel.HelpIndexRounded = 0;
			faCompletePanel.HowToUseVisible = true;
			faCompletePanel.InnerPanelColor = Color.FromArgb(238, 238, 230);
			faCompletePanel.IsRoundedPanel = true;
			faCompletePanel.Location = new Point(0, 0);
			faCompletePanel.MousePointer = AACompletePanel.MouseSymbol.Mouse;
			faCompletePanel.Name = ProcessMemoryPatcher.DecryptStringResource(371710);
			faCompletePanel.OuterBorderColor = Color.FromArgb(190, 190, 160);
			faCompletePanel.RoundedHelp = false;
			faCompletePanel.SaveTabIndex = 0;
			faCompletePanel.Size = new Size(292, 241);
			faCompletePanel.TabIndex = 0;
			faCompletePanel.VersionText = null;
			faCompletePanel.VersionTextVisible = false;
			faCompletePanel.OnSaveClick += new EventHandler(aabtnSave_Click);
			faCompletePanel.OnCancelClick += new EventHandler(aabtnCancel_Click);
			faCompletePanel.Load += new EventHandler(frmApplicationSettings_Load);
			// 
			// aalblIterations
			// 
			aalblIterations.AutoSize = true;
			aalblIterations.BackColor = Color.FromArgb(238, 238, 230);
			aalblIterations.DoNotChangeFont = false;
			aalblIterations.Font = new Font(ProcessMemoryPatcher.DecryptStringResource(371742), 8f);
			aalblIterations.ForeColor = Color.Black;
			aalblIterations.Location = new Point(32, 132);
			aalblIterations.Name = ProcessMemoryPatcher.DecryptStringResource(371756);
			aalblIterations.Size = new Size(51, 14);
			aalblIterations.TabIndex = 232;
			aalblIterations.Text = ProcessMemoryPatcher.DecryptStringResource(371776);
			// 
			// aatxtIteration
			// 
			aatxtIteration.BackColor = Color.White;
			aatxtIteration.BorderStyle = BorderStyle.FixedSingle;
			aatxtIteration.DoNotChangeFont = false;
			aatxtIteration.EnableF2Support = true;
			aatxtIteration.F2Form = null;
			aatxtIteration.Font = new Font(ProcessMemoryPatcher.DecryptStringResource(371802), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			aatxtIteration.ForeColor = Color.Black;
			aatxtIteration.Location = new Point(88, 129);
			aatxtIteration.Name = ProcessMemoryPatcher.DecryptStringResource(371846);
			aatxtIteration.Size = new Size(168, 20);
			aatxtIteration.TabIndex = 1;
			aatxtIteration.ToolTip = "";
			aatxtIteration.KeyDown += new KeyEventHandler(commonTextBox_KeyDown);
			aatxtIteration.KeyPress += new KeyPressEventHandler(aatxt_KeyPress);
			// 
			// aatxtDelay
			// 
			aatxtDelay.BackColor = Color.White;
			aatxtDelay.BorderStyle = BorderStyle.FixedSingle;
			aatxtDelay.DoNotChangeFont = false;
			aatxtDelay.EnableF2Support = true;
			aatxtDelay.F2Form = null;
			aatxtDelay.Font = new Font(ProcessMemoryPatcher.DecryptStringResource(371874), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			aatxtDelay.ForeColor = Color.Black;
			aatxtDelay.Location = new Point(88, 158);
			aatxtDelay.Name = ProcessMemoryPatcher.DecryptStringResource(371918);
			aatxtDelay.Size = new Size(89, 20);
			aatxtDelay.TabIndex = 2;
			aatxtDelay.ToolTip = "";
			aatxtDelay.KeyDown += new KeyEventHandler(commonTextBox_KeyDown);
			aatxtDelay.KeyPress += new KeyPressEventHandler(aatxt_KeyPress);
			// 
			// aalblDelayUnit
			// 
			aalblDelayUnit.AutoSize = true;
			aalblDelayUnit.BackColor = Color.FromArgb(238, 238, 230);
			aalblDelayUnit.DoNotChangeFont = false;
			aalblDelayUnit.Font = new Font(ProcessMemoryPatcher.DecryptStringResource(371938), 8f);
			aalblDelayUnit.ForeColor = Color.Black;
			aalblDelayUnit.Location = new Point(180, 161);
			aalblDelayUnit.Name = ProcessMemoryPatcher.DecryptStringResource(371952);
			aalblDelayUnit.Size = new Size(21, 14);
			aalblDelayUnit.TabIndex = 230;
			aalblDelayUnit.Text = ProcessMemoryPatcher.DecryptStringResource(371972);
			// 
			// aalblDelay
			// 
			aalblDelay.AutoSize = true;
			aalblDelay.BackColor = Color.FromArgb(238, 238, 230);
			aalblDelay.DoNotChangeFont = false;
			aalblDelay.Font = new Font(ProcessMemoryPatcher.DecryptStringResource(371980), 8f);
			aalblDelay.ForeColor = Color.Black;
			aalblDelay.Location = new Point(32, 161);
			aalblDelay.Name = ProcessMemoryPatcher.DecryptStringResource(371994);
			aalblDelay.Size = new Size(40, 14);
			aalblDelay.TabIndex = 229;
			aalblDelay.Text = ProcessMemoryPatcher.DecryptStringResource(372014);
			// 
			// aalblOptions
			// 
			aalblOptions.AutoSize = true;
			aalblOptions.BackColor = Color.FromArgb(238, 238, 230);
			aalblOptions.DoNotChangeFont = true;
			aalblOptions.Font = new Font(ProcessMemoryPatcher.DecryptStringResource(372032), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			aalblOptions.ForeColor = Color.Black;
			aalblOptions.Location = new Point(16, 102);
			aalblOptions.Name = ProcessMemoryPatcher.DecryptStringResource(372046);
			aalblOptions.Size = new Size(132, 14);
			aalblOptions.TabIndex = 224;
			aalblOptions.Text = ProcessMemoryPatcher.DecryptStringResource(372066);
			// 
			// aaLineOptions
			// 
			aaLineOptions.BackColor = Color.FromArgb(238, 238, 230);
			aaLineOptions.Location = new Point(18, 121);
			aaLineOptions.Name = ProcessMemoryPatcher.DecryptStringResource(372120);
			aaLineOptions.Size = new Size(250, 2);
			aaLineOptions.TabIndex = 225;
			aaLineOptions.TabStop = false;
			// 
			// aarScroll
			// 
			aarScroll.BackColor = Color.FromArgb(238, 238, 230);
			aarScroll.Font = new Font(ProcessMemoryPatcher.DecryptStringResource(372152), 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
			aarScroll.Location = new Point(30, 73);
			aarScroll.Name = ProcessMemoryPatcher.DecryptStringResource(372166);
			aarScroll.RadioButtonFont = null;
			aarScroll.SelectedItem = ProcessMemoryPatcher.DecryptStringResource(372188);
			aarScroll.SelectedItemIndex = 1;
			aarScroll.SelectedValue = ProcessMemoryPatcher.DecryptStringResource(372216);
			aarScroll.SetRadioCaption = new string[] { ProcessMemoryPatcher.DecryptStringResource(372224), ProcessMemoryPatcher.DecryptStringResource(372232) };
			aarScroll.SetTotalColumns = 2;
			aarScroll.Size = new Size(245, 25);
			aarScroll.TabIndex = 0;
			aarScroll.TotalRadioButtons = 2;
			// 
			// aaLineScroll
			// 
			aaLineScroll.BackColor = Color.FromArgb(238, 238, 230);
			aaLineScroll.Location = new Point(18, 68);
			aaLineScroll.Name = ProcessMemoryPatcher.DecryptStringResource(372244);
			aaLineScroll.Size = new Size(250, 2);
			aaLineScroll.TabIndex = 222;
			aaLineScroll.TabStop = false;
			// 
			// aalblScroll
			// 
			aalblScroll.AutoSize = true;
			aalblScroll.BackColor = Color.FromArgb(238, 238, 230);
			aalblScroll.DoNotChangeFont = true;
			aalblScroll.Font = new Font(ProcessMemoryPatcher.DecryptStringResource(372276), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
			aalblScroll.ForeColor = Color.Black;
			aalblScroll.Location = new Point(16, 50);
			aalblScroll.Name = ProcessMemoryPatcher.DecryptStringResource(372290);
			aalblScroll.Size = new Size(120, 14);
			aalblScroll.TabIndex = 221;
			aalblScroll.Text = ProcessMemoryPatcher.DecryptStringResource(372310);
			// 
			// aaF2Tip
			// 
			aaF2Tip.AutoSize = true;
			aaF2Tip.BackColor = Color.FromArgb(238, 238, 230);
			aaF2Tip.Location = new Point(32, 180);
			aaF2Tip.Name = ProcessMemoryPatcher.DecryptStringResource(372358);
			aaF2Tip.Size = new Size(176, 19);
			aaF2Tip.TabIndex = 235;
			aaF2Tip.TabStop = false;
			// 
			// frmMouseScroll
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			ClientSize = new Size(292, 241);
			this.Controls.Add(faCompletePanel);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = (Icon)resources.GetObject(ProcessMemoryPatcher.DecryptStringResource(372378));
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = ProcessMemoryPatcher.DecryptStringResource(372402);
			StartPosition = FormStartPosition.CenterParent;
			this.Text = ProcessMemoryPatcher.DecryptStringResource(372434);
			faCompletePanel.ResumeLayout(false);
			faCompletePanel.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// This Function sets the Icon and displays the existing Parameters
		/// </summary>
		private void frmApplicationSettings_Load(object sender, System.EventArgs e)
		{
			// Runs from the panel's Load event, so every control already exists when Display fills
			// it.
			Icon = Automation.Common.Routines.GetWindowIcon();
			Display();
		}
		
		/// <summary>
		/// This Function Display the existiing Parameters on Screen
		/// </summary> 
		private void Display()
		{
			// Any stored value other than exactly "UP" selects DOWN; a missing (null) parameter
			// becomes an empty string through Convert.ToString.
			if(Convert.ToString(prcmd.GetParameter(ControlConstants.MouseScroll.Scroll.ToString())).Equals("UP"))
				aarScroll.SelectedItem = UIConstants.UP;
			else
				aarScroll.SelectedItem = UIConstants.DOWN;
			// Convert.ToString turns a missing parameter into empty text instead of throwing.
			aatxtIteration.Text =  Convert.ToString(prcmd.GetParameter(ControlConstants.MouseScroll.Iterations.ToString()));
			aatxtDelay.Text =  Convert.ToString(prcmd.GetParameter(ControlConstants.MouseScroll.Delay.ToString()));
		}
		
		/// <summary>
		/// This Function Varifies the F2 Key Pressed
		/// </summary>
		private void commonTextBox_KeyDown(object sender,System.Windows.Forms.KeyEventArgs e)
		{
			if(true)
			{
				if(e.KeyCode == System.Windows.Forms.Keys.F2)
				{
					Control dgt = (Control)sender;
					// Compares the full runtime type name, so a class derived from AATextBox would
					// not match this branch.
					if(dgt.GetType().ToString().Equals("TA.CustomControls.AATextBox"))
					{
						AATextBox dg = (AATextBox)dgt;
						if(dg.EnableF2Support)
						{
							// The selected name is read back from F2Support.SelectedVariable and
							// written into the box only when it is not empty.
							F2Support.ShowVaribleSelector(null , prcmd ,true , true ,true, true , false,false, true);
							if(F2Support.SelectedVariable != string.Empty)
							{
								dg.Text = F2Support.SelectedVariable;
								return;
							}
						}
					}					
					else if(dgt.GetType().ToString().Equals("TA.CustomControls.AACombobox"))
					{
						AACombobox dc = (AACombobox)dgt;
						if(dc.EnableF2Support)					
						{
							// For a combo box the control itself is passed and SelectedVariable is
							// not read here.
							F2Support.ShowVaribleSelector(dgt ,prcmd, true , true ,true, true ,false,false, true);
						}				
					}
				}
			}
		}		
				
		/// <summary>
		/// This Function accept only digits for textbox
		/// </summary>
		private void aatxt_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Backspace and other control characters pass. Text set in code, such as an F2
			// variable name, never raises KeyPress and is not filtered.
			e.Handled = !Char.IsDigit(e.KeyChar) &&
				!Char.IsControl(e.KeyChar);
		}
		#endregion
		
		/// <summary>
		/// This Function Varifies the Validation Properties and Returns true or false
		/// </summary>
		private bool CheckValid()
		{
			if(true)
			{
				// Maps the selection back to the literal "UP" or "DOWN" that Display compares
				// against.
				if(aarScroll.SelectedItem == UIConstants.UP)
					prcmd.SetParameter(ControlConstants.MouseScroll.Scroll.ToString(), "UP");
				else
					prcmd.SetParameter(ControlConstants.MouseScroll.Scroll.ToString(), "DOWN");

				prcmd.SetParameter(ControlConstants.MouseScroll.Iterations.ToString(), Convert.ToString(aatxtIteration.Text));
				prcmd.SetParameter(ControlConstants.MouseScroll.Delay.ToString(), aatxtDelay.Text);
			}

			// Written on every save whatever the user entered.
			prcmd.SetParameter(ControlConstants.MouseScroll.MouseWheels.ToString(), ControlConstants.Mouse.Mouse_Wheels.ToString());

			// Runs after all parameters are written, so Validate sees the new values.
			string strValidationError = prcmd.Validate();
			if(string.IsNullOrEmpty(strValidationError )!= true)
			{
				MessageBox.Show(strValidationError ,UIConstants.msg_TitleElveRo , MessageBoxButtons.OK ,MessageBoxIcon.Asterisk);
				return false;
			}
			return true;
		}
		
		#region- Button Events -
		/// <summary>
		/// Handles the Save button Click event
		/// Stores the Command Parameters and closes the form when they are valid
		/// </summary>
		/// <param name="c">the calling object</param>
		/// <param name="e">event arguments</param>
		private void aabtnSave_Click(object c , System.EventArgs e)
		{
			// Setting DialogResult closes the modal form; leaving it unset on failure keeps the
			// dialog open for correction.
			if(CheckValid())
				DialogResult=DialogResult.OK;
		}
		/// <summary>
		/// Handles the Cancel Button Click event
		/// Closes the form without saving
		/// </summary>
		/// <param name="c">the calling object</param>
		/// <param name="e">event arguments</param>
		private void aabtnCancel_Click(object c , System.EventArgs e)
		{
			DialogResult=DialogResult.Cancel;
		}
		#endregion
		

	}
}
