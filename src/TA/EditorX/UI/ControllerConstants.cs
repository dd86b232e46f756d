/*
 * Gathers string values that the editor UI shares: file extensions, folder names, node and
 * attribute names, message texts and dialog titles. Most are compile-time constants. The static
 * fields that are not constants are set once, when the class is first used, from Routines and
 * EnvironmentVariables, so their values depend on the running environment.
 */
using Automation.Common;

namespace TA.EditorX.UI
{
	public class ControllerConstants
	{
		public const string ElveRo = "Testing Anywhere";
        public const string workflowFileExtension = ".wkfx";
        public const string reportFileExtension = ".rtdx";
		/// <summary>
		/// Set by Routines.GetProductTitle() during static initialization, unlike the fixed ElveRo
		/// text above.
		/// </summary>
		public static string msg_TitleElveRo = Routines.GetProductTitle();
        public static string taskFileExtension = EnvironmentVariables.EXT_TASKFILE;
        public const string OrchestraFileExtension = ".mtlx";
		/// <summary>
		/// The leading backslash, shared with AAPathName, lets this be appended straight to a
		/// directory path: a folder "C:\App" gives "C:\App\MRU.xml".
		/// </summary>
		public const string MRUFileName = "\\MRU.xml";
        /// <summary>
        /// Can use MyTasks even though it is declared below, because a const is substituted at
        /// compile time. The result is the application path, a backslash and "My Projects".
        /// </summary>
        public static string MyTasksPath = Routines.GetApplicationPath() + "\\" + MyTasks;
		public const string AAPathName = "\\Testing Anywhere";
		/// <summary>
		/// Same value as MyProjects, so either name gives the same folder.
		/// </summary>
		public const string MyTasks = "My Projects";
		public const string MyWorkFlows = "My Workflow";
		public const string MyReports = "My Reports";
		public const string MyOrchestra = "My Lists";
        public const string MyProjects = "My Projects";
		public const string MyRunSuites = "My Run Suites";
        public const string RunSuitePathAttribute = "RunSuitePath";

		public const string ElveRoNode = "ElveRo";
		public const string RecentFilesNode = "RecentFiles";
		public const string FilePathNode = "FilePath";
		public const string RecentSavePathsNode = "RecentSavePaths";
		public const string TaskPathNode = "TaskPath";
		public const string FolderNameNode = "FolderName";
		public const string OpenTaskPathNode = "OpenTaskPath";
		public const string PathAttribute = "Path";
		public const string WorkflowPathAttribute = "WorkflowPath";
		public const string OrchestraPathAttribute = "OrchestraPath";
        public const string ReportPathAttribute = "ReportPath";
		public const string ProductVersionNode = "ProductVersion";

		/// <summary>
		/// Static readonly rather than const, so its value is read at run time instead of being
		/// copied into the code that uses it.
		/// </summary>
		public static readonly string msgDirectoryDoesnotExist = "XML Directory does not exist.";
		public const string msg_FileNameBlank = "Please Enter the file name.";
		public const string msg_PasswordBlank = "Please enter a password.";
		public const string msg_PasswordMismatch = "Passwords do not match.";
		public const string msg_FolderNameBlank = "The folder name cannot be blank.";
		public const string msg_FolderExists = "Folder already exists.Please enter another folder name.";
		public const string msg_DeleteImageConfirmation = "Deleting this image will delete image from the test.\n Are you sure you want to delete it?";

		public static readonly string msg_DeleteActionConfirmation = "This action cannot be undone.\nDo you want to continue ?";
        public static string title_SaveTask = "Save Task";

        public static string title_CopyFile = "Copy File";
        public static string title_WorkFlow = "Workflow";
        public static string title_Orchestra = "Lists";
        public static string title_Task = "Task";
        public static string title_SaveWorkFlow = "Save Workflow";
        public static string title_SaveReport = "Save Report";

        /// <summary>The parameter of a web command that holds its page's URL.</summary>
        public const string URLLocation = "URLLocation";
        /// <summary>The parameter of a web command that holds its recorded step as XML.</summary>
        public const string HtmlObject = "HtmlObject";
    }
}
