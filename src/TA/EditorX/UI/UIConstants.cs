using System;
using System.Windows.Forms;
using System.Xml.XPath;
using System.ComponentModel.Design;
using Automation.Common;
using System.Drawing.Design;
using Microsoft.Win32;
using Accessibility;
using System.Security.Permissions;
using System.DirectoryServices;
using System.Net.NetworkInformation;
using System.Drawing;
using System.IO;
using System.Data.Common;
using System.Diagnostics;

namespace TA.EditorX.UI
{
    ///<summary>UI Library UIConstants</summary>
    public class UIConstants
    {
        ///<summary>Message to be send when Entered name is a system variable</summary>
        /// <remarks>variable can not be system variable msg, in Variable Manager</remarks>
        public const String msg_NameIsSystemVariable = " is a $System Variable$. Please Enter a Valid Name.";

        ///<summary>Variable to store Message to be send when Terminal prompt is empty or invalid</summary>
        public const string MsgTerminalPrompt = "Please enter a valid Terminal Prompt.";
        ///<summary>Variable to store Message to be send when Registry Path or Key is empty</summary>
        public const string MsgRegistryKey = "Registry Key can not be blank. Please re-enter.";
        ///<summary>Variable to store Message to be send when Registry Path or Key is empty</summary>
        public const string MsgNewRegistryKey = "New Registry Key can not be blank. Please re-enter.";
        ///<summary>Variable to store Message to be send when Registry Value Data is empty</summary>
        public const string MsgRegistryValueData = "Value Data can not be blank. Please re-enter.";
        ///<summary>Variable to store Message to be send when Value Name box is empty</summary>
        public const string MsgValueName = "Value Name can not be blank. Please re-enter.";
        ///<summary>Variable to store Message to be send when Value Name box is empty</summary>
        public const string MsgNewValueName = "New Value Name can not be blank. Please re-enter.";
        ///<summary>Variable to store Message to be send before deleting registry key</summary>
        public const string MsgDeleteRegKeyWarning = "Are you sure you want to permanently delete this key and all its subkeys?";
        ///<summary>Variable to store Message to be send when Registry Root key is null</summary>
        public const string MsgRegRootKey = "This operation is not permitted on a root key '<rkey>'. Please select another key.";
        ///<summary>Variable to store Message to be send when Value Data is empty</summary>
        public const string MsgRegNewValueData = "New Value Data can not be blank. Please re-enter.";
        ///<summary>Variable to store Message to be send when file path is null or empty</summary>
        public const string MsgRegFilePath = "File path can not be blank. Please re-enter.";
        ///<summary>Variable to store Message to be send when path is not full</summary>
        public const string MsgRegEnterFullPath = "Please enter full path.";
        ///<summary>Variable to store Message to be send when after deleting registry value</summary>
        public const string MsgDeleteFromRegistryWarning = "Deleting certain registry values could cause system instability. Are you sure you want to permanently delete this value?";
        ///<summary>Variable to store Message to be send when Please enter appropriate value</summary>
        public const string MsgSMCAppropriateValue = "Please enter appropriate value.";
        ///<summary>Variable to store Message to be send when Property selected is Invalid</summary>
        public const string MsgSMCPropertyValidation = "Please enter appropriate property.";
        ///<summary>Variable to store 'Testing Anywhere'</summary>
        public const String ElveRo = "Testing Anywhere";
        ///<summary>Variable to store Message to be send when want to password protect then warn</summary>
        public const string msg_WarnPasswordProtection = "Are you sure you do not want to password protect the Test while running or editing?";
        ///<summary>Variable to store ElveRo Node</summary>
        public const String ElveRoNode = "ElveRo";
        ///<summary>Variable to store 'Testing Anywhere Files'</summary>
        public const String TestingAnywhereFiles = "Testing Anywhere Files";
        ///<summary>Variable to store the Message to be send when user clicks OK without entering the password in the password dialog box.</summary>
        public const string msg_PasswordNotEntered = "Please enter the password.";
        ///<summary>Variable to store the Message to be send when password for the password protected file is incorrect.</summary>
        public const string msg_UnableToOpen = "Unable to open test due to invalid password!";
        ///<summary>Variable to store ProductName</summary>
        public static String ProductName;        
        ///<summary>Variable to store product title name</summary>
        public static string msg_TitleElveRo = Routines.GetProductTitle();
        ///<summary>Variable to store SelectionStart to 0</summary>
        public static int ComboSelectionStart = 0;
        ///<summary>string variable which is used for Wild Card Dialogs</summary>
        public static string WildCardMsgTitleElement = "<Title>";
        ///<summary>string variable which is used for Line Scrolling at End</summary>
        public static string Const_MinScrollAfterLine;
        /// <summary>
        /// String for validating FTP/SFTP server
        /// </summary>
        public static string Ftp_TestConnServerValidation;
        /// <summary>
        /// AppInt Capture validation message
        /// </summary>
        public static string Msg_AppIntCapture;
        /// <summary>
        /// string variable which is used for Window Title
        /// </summary>
        public static string Msg_BlankWindowTitle;
        /// <summary>
        /// Message to be shown when entered variable is a already existing variable
        /// </summary>
        public static string Msg_ContainsVar;
        /// <summary>
        /// Message to be shown when entered URL contains a variable
        /// </summary>
        public static string Msg_URLContainsVar;
        /// <summary>
        /// Message to be shown for database parameter validation
        /// </summary>
        public static string Msg_DatabaseParameter;
        /// <summary>
        /// Message to be shown for database parameter type validation
        /// </summary>
        public static string Msg_DatabaseParameterType;
        /// <summary>
        /// string variable which is used for .. in variable name message
        /// </summary>
        public static string Msg_DottedLineInVar = "Please select a variable: the dotted line is not a variable.";
        /// <summary>
        /// Message to be shown when user has entered an existing variable
        /// </summary>
        public static string Msg_ExistingVariable = "Please select an existing variable of the task.";
        /// <summary>
        /// string variable to store FTP password blank validation
        /// </summary>
        public static string Msg_FTPBlankPwd;
        /// <summary>
        /// string variable to store FTP user name blank validation
        /// </summary>
        public static string Msg_FTPBlankUN;
        /// <summary>
        /// string variable used for Invalid key(Alt) error message
        /// </summary>
        public static string Msg_InvalidAlt;
        /// <summary>
        /// string variable used for Invalid key (Ctrl) error message
        /// </summary>
        public static string Msg_InvalidCtrl;
        /// <summary>
        /// string variable used for Invalid File Type
        /// </summary>
        public static string Msg_InvalidFiletype;
        /// <summary>
        /// string variable used for Invalid File Type
        /// </summary>
        public static string Msg_InvalidFiletypeCsv;
        /// <summary>
        /// string variable used for Invalid File Type
        /// </summary>
        public static string Msg_InvalidFiletypeTxt;
        /// <summary>
        /// string variable used for Invalid Password Key stroke Validation
        /// </summary>
        public static string Msg_InvalidPwdKeystroke;
        /// <summary>
        /// string variable used for Invalid key (Shift) error message
        /// </summary>
        public static string Msg_InvalidShift;
        /// <summary>
        /// string variable used for Invalid key (Win) error message
        /// </summary>
        public static string Msg_InvalidWin;
        /// <summary>
        /// string variable used for no keystroke validation
        /// </summary>
        public static string Msg_NoKeystroke;
        /// <summary>
        /// string variable used for no key to encrypt
        /// </summary>
        public static string Msg_noKeyToEnc;
        /// <summary>
        /// Open File type Validation message
        /// </summary>
        public static string Msg_openFileTypeValidation;
        /// <summary>
        /// string variable which is used for Select correct window message
        /// </summary>
        public static string Msg_SelectCorrectWin = "Please select a window.";
        /// <summary>
        /// string variable which is used for Session IP and Port  message
        /// </summary>
        public static string Msg_Session;
        /// <summary>
        /// string variable used for Length of Trim must be an Integer value between 0 to 2147483647
        /// </summary>
        public static string Msg_Trim;        
        /// <summary>
        /// string variable used for error message- Invalid Delay value in milliseconds
        /// </summary>
        public static string Msg_ValidDelayMsVal;
        /// <summary>
        /// string variable used for error message- Invalid Delay value:Valid values 0 to 3600 
        /// </summary>
        public static string Msg_ValidDelayVal;
        /// <summary>
        /// string variable used for Invalid error message -FTP Path seperator character 
        /// </summary>
        public static string Msg_ValidFtpPathSepChar;
        /// <summary>
        /// Variable to store Message to be send when loop operator is blank
        /// </summary>
        public static string Msg_ValidLoopCondition;
        /// <summary>
        /// Variable to store Message to be send when loop option is blank
        /// </summary>
        public static string Msg_ValidLoopOption;
        /// <summary>
        /// string variable used for invalid port
        /// </summary>
        public static string Msg_ValidPortFTP;
        /// <summary>
        /// string variable used for invalid port
        /// </summary>
        public static string Msg_ValidPortSFTP;
        /// <summary>
        /// string variable used for Printer selection is mandatory 
        /// </summary>
        public static string Msg_ValidPrinter; 
        /// <summary>
        /// string variable used for Variable validation
        /// </summary>
        public static string Msg_VariableValidation = "Please select a variable.";
        /// <summary>
        /// string variable used for Invalid image path - message 
        /// </summary>
        public static string Msg_WaitScreenImgValidation;
        /// <summary>
        /// string variable used for sec text in Wait Window
        /// </summary>
        public static string Msg_WaitwinSec;
        /// <summary>
        /// string variable used for web service parameter validation
        /// </summary>
        public static string Msg_WebServiceParValidation;
        /// <summary>
        /// string variable used for WildCardMessage
        /// </summary>
        public static string Msg_WildCard = "No open window matches '<Title>'. Please select a window that is open.";
        /// <summary>
        /// string variable to store message for Invalid URL
        /// </summary>
        public static string Msg_InvalidURL;        
        /// <summary>
        /// to display correct number value
        /// </summary>
        public static string Msg_ValidNumber;
        /// <summary>
        /// string variable used for variable capture validation
        /// </summary>
        public static string Msg_VariableCaptureValidation = "A window title with a variable can not be captured. Please select an open window.";
        /// <summary>
        /// string variable used for All Wild Cards message
        /// </summary>
        public static string Msg_ChangeWinTitleWildCard;
        /// <summary>
        /// string variable used for the message, text and delay should not be empty at a time
        /// </summary>
        public static string Msg_TxtAndDelay;
        /// <summary>
        /// string variable used for Null Variable validation
        /// </summary>
        public static string Msg_CompareNullValVariable;
        /// <summary>
        /// Message to be shown for email server
        /// </summary>
        public static string Msg_EmailServerValidation;
        /// <summary>
        /// to display correct run task variable
        /// </summary>
        public static string Msg_RunTaskValidation;
        /// <summary>
        /// Message to be shown when user don't select any variable
        /// </summary>
        public static string Msg_SelectVar;
        /// <summary>
        /// Message to be shown when name is not valid
        /// </summary>
        public static string Msg_ValidVarName = "Please enter a valid variable name.";
        /// <summary>
        /// string variable used for Message ScreenCapture and Image Location Path.
        /// </summary>
        public static string Msg_ScreenCaptureImgLoc;
        ///<summary>Variable to store Message to be display in Sum function dialog box</summary>
        public static string MsgFrom = "StartRow must be an Integer value between 0 to 2147483647.";
        ///<summary>Variable to store Message to be display in Sum function dialog box</summary>
        public static string MsgTo = "EndRow must be an Integer value between 0 to 2147483647.";
        /// <summary>Message shown when the start row is greater than the end row</summary>
        public static string MsgCheckDateValidation = "TestingStartRow must be less than or equal to EndRow.";
        /// <summary>Message shown when start row or end row is not an integer</summary>
        public static string MsgStringRangeValidation = "StartRow and EndRow must be an integer value.";
        ///<summary>String to validate window title</summary>  
        public static String Msg_IfWindowTitle = "Please Enter the blank Window Title Option.";
        ///<summary>variable to store validation message for If condition in Variable type</summary>
        public static String Msg_IfServices = "Please validate the Services.";
        ///<summary>Variable to Store Information message to validate Exe file path.</summary> 
        public static string Msg_ValidateEXE = "Please enter proper EXE file path.";
        ///<summary>Variable to Store Information message to validate Exe file path.</summary> 
        public static string Msg_ValidateExe = "Please browse or enter EXE";
        ///<summary>Variable to Store Information message to validate Script using Regular Expression.</summary>
        public static string Msg_ValidateScript = "Please enter proper Script";
        ///<summary>To Validate Task File Should not be Empty</summary>
        public static string Msg_ValidateTaskFile = "Task File Name Cannot be Empty.";
        ///<summary>Variable to store Message to be display when the executable file is not valid</summary>
        public static string MsgSystemRsrcProgrmValidation = "Please enter proper executable file";
        ///<summary>Variable to store Message to be send when we want close all windows</summary> 
        public static string Wnd_CloseAllWindow = "Windows>All";
        ///<summary>Variable to store Message to be send when we want currently active window</summary> 
        public static string Wnd_CurrentlyActive = "Window currently in focus";
        ///<summary>Variable to store Message to be send when we want write in Desktop</summary>         
        public static string Wnd_Desktop = "System Desktop";
        ///<summary>Variable to store Message to be send when we don't want to write any window</summary>  
        public static string Wnd_DontWriteInAnyWindow = "Do not write in any window";
        ///<summary>Variable to store Message to be send when we want write in Wallpaper</summary> 
        public static string Wnd_Wallpaper = "System Wallpaper";
        ///<summary>Variable to store Message to be send when we want write in Taskbar</summary> 
        public static string Wnd_Taskbar = "System Taskbar";
        /// <summary>
        /// Show any given image in an ImageViewer
        /// </summary>
        /// <param name="img">
        /// Image object
        /// </param>
        public static void ShowImage(System.Drawing.Image img)
        {
            // The method never throws to its caller. A null image, a locked file, a failed save or
            // a missing file association all end in the catch block, so the caller gets no signal
            // that nothing was shown.
            try
            {
                // GetTempPath returns a path that already ends with a directory separator, so
                // plain concatenation gives a valid file path. The file name is fixed, so every
                // call reuses the same file in the user's temp folder. Each new screenshot
                // replaces the previous one rather than adding another file, and only one image
                // can be on disk at a time.
                string path = System.IO.Path.GetTempPath() + "ScreenShot.bmp";
                // The old file is removed before the new save. File.Delete does nothing when the
                // file does not exist, so the first call works without a check. If a viewer opened
                // by an earlier call still holds the file, or the file is read-only, Delete
                // throws. That exception is logged and this call shows nothing until the file is
                // released.
                System.IO.File.Delete(path);
                // The image is copied into a new Bitmap, and the copy is what gets saved. The
                // caller's image is never written, disposed or changed here, so the caller still
                // owns it and must dispose it. A null argument makes this constructor throw, which
                // is also caught and logged. The copy is disposed when the using block ends.
                using (System.Drawing.Bitmap _temp = new System.Drawing.Bitmap(img))
                {
                    // The file must be completely written before the viewer is started, so Save
                    // has to come before Process.Start. Swapping the two would let the viewer open
                    // a missing or half-written file.
                    _temp.Save(path);
                    // With a file path and no executable, Process.Start hands the file to the
                    // shell. The shell opens it in whatever program Windows has registered for the
                    // extension, so the extension in the path above decides which viewer appears.
                    // The call returns once the viewer is launched and does not wait for it to
                    // close; its Process object (null when no new process was started) is
                    // released at once. Disposing the bitmap right after is fine because the
                    // viewer reads the file on disk, not the in-memory copy. The temp file is left
                    // in place after the viewer opens, and the next call's Delete is what clears it.
                    System.Diagnostics.Process.Start(path)?.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Failures are written to the UI module log as errors, with the exception attached
                // and an empty detail string. The exception is not rethrown, so a failed preview
                // never interrupts the editor. To see why an image did not appear, check this log
                // entry.
                Log.Write(Log.Modules.UI, Log.LogTypes.Error, "error opening image", string.Empty, ex);
            }
        }

        /// <summary>The caption of the UP direction in the Mouse Scroll editor.</summary>
        public static string UP = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(372224);

        /// <summary>The caption of the DOWN direction in the Mouse Scroll editor.</summary>
        public static string DOWN = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(372232);

        ///<summary>Status shown while the Avatar Manager saves the repository</summary>
        public static string msg_AvatarRefreshAvatarList = "Saving the Avatar repository. Please wait...";
        ///<summary>The object-id column of the Avatar Manager's object grid</summary>
        public static string DgwAvatar_ObjectIdColumn = "TargetId";
        ///<summary>The unique-id column of the Avatar Manager's object grid</summary>
        public static string DgwAvatar_UniqueIdColumn = "TargetId";
        ///<summary>A column of the property grid while its values may be edited</summary>
        public static string NonVirtualOABTechnologies = "Editable";
        ///<summary>A column of the property grid while its values may be edited</summary>
        public static string NonVirtualOABMappingInfo = "Value";
        ///<summary>The name column of the property grid</summary>
        public static string DgwOABProperties_NameColumn = "Name";
        ///<summary>The value column of the property grid</summary>
        public static string DgwOABProperties_ValueColumn = "Value";
        ///<summary>The control of the Avatar Manager whose keys do not move the avatar selection (the window-title combo)</summary>
        public static string AvatarManager_KeyNavigationExcludedControl = ProcessMemory.ProcessMemoryPatcher.DecryptStringResource(530384);
        ///<summary>The name of an object's technology property</summary>
        public static string OABTechnologyPropertyName = "Technology";
        ///<summary>Command the recorder returns to when the global avatar file can not be reached</summary>
        public static string AddPropertyValidationCommand = "Control";
        ///<summary>Caption of the SMART recorder's Object play mode</summary>
        public static string Msg_AttachObject = "Select the object that the command works on.";
        ///<summary>Caption of the SMART recorder's Coordinate play mode</summary>
        public static string Msg_AttachCoordinate = "Click the position in the window that the command clicks.";
        ///<summary>Caption of the SMART recorder's Image play mode</summary>
        public static string Msg_AttachImage = "Drag over the image that the command looks for.";
        ///<summary>Image of the play mode tabs with Object selected</summary>
        public static string msg_SelecteActiveButton = "PlayModeSelObject";
        ///<summary>Image of the play mode tabs with Coordinate selected</summary>
        public static string imgPlayModeSelControl = "PlayModeSelControl";
        ///<summary>Image of the play mode tabs with Image selected</summary>
        public static string imgPlayModeSelImage = "PlayModeSelImage";
        ///<summary>Image of an active expand button</summary>
        public static string msg_expandBtnIconActive = "ExpandBtnIconActive";
        ///<summary>The placeholder entry of a selection list</summary>
        public static string msg_SelectOne = "<Select One>";
        ///<summary>Tooltip of the SMART recorder when the avatar changed since the object was chosen</summary>
        public static string Msg_AvatarChanged = "The avatar has changed since the object was chosen.";
        ///<summary>Tooltip of the SMART recorder when the window title differs from the avatar's</summary>
        public static string Msg_AvatarWindowChanged = "The window title differs from the avatar's window title.";
    }
}
