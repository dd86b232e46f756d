using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Automation.Common;
using Automation.Core.TaskModel;
using Automation.Core.TaskModel.CommandModel;
using TA.CustomControls;
using TA.EditorX.UI.WebAutomation.CommonFiles;
using TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationForms;

namespace TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass
{
	/// <summary>
	/// The web recorder's state and log: the task being recorded, the toolbar and capture forms,
	/// and the steps the browser windows record, each turned into a command of the task. Stopping
	/// saves the task to the task file the recording was started with.
	/// </summary>
	public static class WRLogger
	{
		#region Fields

		/// <summary>The command names of the recorded steps, by AAHtmlControl.CommandIndex.</summary>
		private static readonly Dictionary<int, string> StepNames = new Dictionary<int, string>
		{
			{ 1, "OpenWebPage" }, { 2, "CloseWebWindow" }, { 8, "GoBack" }
		};

		private static readonly XmlSerializer StepSerializer = new XmlSerializer(typeof(AAHtmlControl));
		private static int screenShots;

		/// <summary>False while the browser reports a navigation error that the user has not answered.</summary>
		public static bool IsNavgateErrorComplated = true;

		/// <summary>Set when the user chose not to continue after a navigation error.</summary>
		public static bool IsNavigateErrorOccured;

		/// <summary>Whether the browser's child windows are watched too.</summary>
		public static bool StartWRARecording;

		/// <summary>Whether new browser windows are recorded.</summary>
		public static bool NeedToRecord = true;

		/// <summary>Set once the start page of a recording is open.</summary>
		public static bool IsRecordingStarted;

		/// <summary>Whether a capture of the page's Next button is under way.</summary>
		public static bool IsNextButtonCapture;

		/// <summary>The capture mode (WebRecordingAction); 0 when none.</summary>
		public static int HlghtType;

		/// <summary>The caption of the recorder's messages.</summary>
		public static string ProductName = Routines.GetProductTitle();

		/// <summary>The task the steps are recorded into.</summary>
		public static Task WebRecorderTask = new Task();

		/// <summary>The file the task is saved to.</summary>
		public static string TaskFilePath;

		/// <summary>The form a capture returns to.</summary>
		public static Form CommonForm;

		/// <summary>The toolbar's Go Back button.</summary>
		public static AACommandButton GoBackCommand;

		/// <summary>The recording toolbar.</summary>
		public static FrmIEToolBar FrmToolBarDeligate;

		/// <summary>The capture banner, as a form.</summary>
		public static Form FrmCntCap;

		/// <summary>The capture banner.</summary>
		public static FrmIEControlCapture FrmControlCapture;

		/// <summary>Commands recorded alongside a checkpoint.</summary>
		public static List<ICommand> WRCommandCollection = new List<ICommand>();

		/// <summary>Steps waiting to be written into the task.</summary>
		public static List<AAHtmlControl> HtmlControlColl = new List<AAHtmlControl>();

		#endregion

		#region Recording

		/// <summary>Starts a new task that stopping saves to <paramref name="taskFile"/>.</summary>
		public static void BeginTask(string taskFile)
		{
			TaskFilePath = taskFile;
			WebRecorderTask = new Task();
			WRCommandCollection.Clear();
			HtmlControlColl.Clear();
			screenShots = 0;
			IsRecordingStarted = false;
			IsNavigateErrorOccured = false;
			IsNavgateErrorComplated = true;
			NeedToRecord = true;
			HlghtType = 0;
		}

		/// <summary>Adds <paramref name="row"/> to the task as a command.</summary>
		public static void AddCommandToFile(AAHtmlControl row)
		{
			string name;
			if (!StepNames.TryGetValue(row.CommandIndex, out name))
			{
				name = "WebStep" + row.CommandIndex;
			}
			AddCommandToFile(SetGoBackCommand(row, new Command(WebRecorderTask, name, "WebRecorder")));
		}

		/// <summary>Adds commands to the task.</summary>
		public static void AddCommandToFile(params ICommand[] commands)
		{
			WebRecorderTask.Commands.AddRange(commands);
		}

		/// <summary>Writes the steps waiting in HtmlControlColl into the task.</summary>
		public static void GetValue()
		{
			foreach (AAHtmlControl row in HtmlControlColl)
			{
				AddCommandToFile(row);
			}
			HtmlControlColl.Clear();
		}

		/// <summary>Puts the step <paramref name="html"/> into <paramref name="command"/>'s parameters and returns the command.</summary>
		public static ICommand SetGoBackCommand(AAHtmlControl html, ICommand command)
		{
			command.SetParameter(ControllerConstants.URLLocation, html.PageURL);
			using (StringWriter writer = new StringWriter())
			{
				StepSerializer.Serialize(writer, html);
				command.SetParameter(ControllerConstants.HtmlObject, writer.ToString());
			}
			return command;
		}

		/// <summary>The step that a command's HtmlObject parameter holds.</summary>
		public static AAHtmlControl GetAAHtmlControlFromICommand(string htmlObject)
		{
			using (StringReader reader = new StringReader(htmlObject))
			{
				return (AAHtmlControl)StepSerializer.Deserialize(reader);
			}
		}

		/// <summary>Saves a picture of the browser window beside the task file; returns its file name, or "" when none was taken.</summary>
		public static string TakeScreenShot(SHDocVw.InternetExplorer ie)
		{
			try
			{
				if (ie == null || string.IsNullOrEmpty(TaskFilePath))
				{
					return string.Empty;
				}
				string file = Path.ChangeExtension(TaskFilePath, null) + "." + (++screenShots) + ".png";
				using (Bitmap picture = new Bitmap(ie.Width, ie.Height))
				{
					using (Graphics graphics = Graphics.FromImage(picture))
					{
						graphics.CopyFromScreen(ie.Left, ie.Top, 0, 0, picture.Size);
					}
					picture.Save(file, ImageFormat.Png);
				}
				return Path.GetFileName(file);
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.WebRecorder, Log.LogTypes.Exception, "Unable to take a screenshot", string.Empty, ex);
				return string.Empty;
			}
		}

		/// <summary>Waits until <paramref name="ie"/> has finished loading, keeping the window thread's messages flowing.</summary>
		public static void WaitForPageToLoad(SHDocVw.InternetExplorer ie)
		{
			bool onWindowThread = SynchronizationContext.Current is WindowsFormsSynchronizationContext;
			while (ie.Busy)
			{
				if (onWindowThread)
				{
					Application.DoEvents();
				}
				Thread.Sleep(10);
			}
		}

		#endregion

		#region Task file

		/// <summary>Saves the recorded task to TaskFilePath.</summary>
		public static void SaveTask()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement task = doc.CreateElement("Task");
			doc.AppendChild(task);
			foreach (ICommand command in WebRecorderTask.Commands)
			{
				XmlElement element = doc.CreateElement("Command");
				element.SetAttribute("Name", command.Name);
				element.SetAttribute("Group", command.Group);
				Command parameters = command as Command;
				if (parameters != null)
				{
					foreach (KeyValuePair<string, object> parameter in parameters.Parameters)
					{
						XmlElement value = doc.CreateElement("Parameter");
						value.SetAttribute("Name", parameter.Key);
						value.InnerText = Convert.ToString(parameter.Value);
						element.AppendChild(value);
					}
				}
				task.AppendChild(element);
			}
			doc.Save(TaskFilePath);
		}

		#endregion

		#region Windows

		/// <summary>Shows the recording toolbar.</summary>
		public static void LoadToolBar()
		{
			FrmToolBarDeligate = new FrmIEToolBar();
			FrmToolBarDeligate.Show();
		}

		/// <summary>Shows or hides the toolbar.</summary>
		public static void ShowHideToolBarForm(bool show)
		{
			if (FrmToolBarDeligate != null && !FrmToolBarDeligate.IsDisposed)
			{
				FrmToolBarDeligate.Visible = show;
			}
		}

		/// <summary>Enables or disables the toolbar.</summary>
		public static void EnableDisableToolBarForm(bool enable)
		{
			if (FrmToolBarDeligate != null && !FrmToolBarDeligate.IsDisposed)
			{
				FrmToolBarDeligate.Enabled = enable;
			}
		}

		/// <summary>Enables or disables the toolbar's Go Back button.</summary>
		public static void EnableDisableGoBackButton(bool enable)
		{
			if (GoBackCommand != null && !GoBackCommand.IsDisposed)
			{
				GoBackCommand.Enabled = enable;
			}
		}

		/// <summary>Shows or hides the form a capture returns to.</summary>
		public static void ShowHideCommonForm(bool show)
		{
			if (CommonForm != null)
			{
				CommonForm.Visible = show;
			}
		}

		/// <summary>Shows or hides the capture banner.</summary>
		public static void ShowHideCaptureForm(bool show)
		{
			if (FrmCntCap != null)
			{
				FrmCntCap.Visible = show;
			}
		}

		/// <summary>Shows or hides every recorded browser window.</summary>
		public static void MakeIEVisibleTrueorFalse(bool isVisible)
		{
			IERecorder.MakeIEVisibleTrueorFalse(isVisible);
		}

		/// <summary>Shows or hides every recorded browser window.</summary>
		public static void ShowAllIEWindows(bool isVisible)
		{
			IERecorder.MakeIEVisibleTrueorFalse(isVisible);
		}

		/// <summary>Activates the window <paramref name="hwnd"/> of this program; false when it is not one.</summary>
		public static bool SetForegroundWindow(IntPtr hwnd)
		{
			Form form = Control.FromHandle(hwnd) as Form;
			if (form == null || form.IsDisposed)
			{
				return false;
			}
			form.Activate();
			return true;
		}

		/// <summary>Shows the window <paramref name="hwnd"/> of this program as <paramref name="command"/> says.</summary>
		public static bool ShowWindow(IntPtr hwnd, ShowWindowCommand command)
		{
			Form form = Control.FromHandle(hwnd) as Form;
			if (form == null || form.IsDisposed)
			{
				return false;
			}
			if (command == ShowWindowCommand.Maximize)
			{
				form.WindowState = FormWindowState.Maximized;
			}
			form.Visible = true;
			return true;
		}

		#endregion
	}
}
