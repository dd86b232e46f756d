/*
 * Records user activity in Internet Explorer windows. Each browser window is an IERecorder
 * instance, kept in the static ArrIERecorder dictionary under an integer key, and ArrIEIndex names
 * the current one. StartRecordingIE creates or registers a window, can start a child-window
 * activity recorder, navigates to StartURL on a worker thread while pumping messages, then writes
 * an open step. Browser events (new window, navigate complete, quit, navigate error) keep the
 * dictionary and current index in step and write steps through WRLogger. Document event sinks are
 * attached to pages and frames through COM connection points, and their Advise cookies are kept in
 * CookieVal1 so older sinks can later be removed with Unadvise.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Threading;
using System.Windows.Forms;
using Automation.Core.TaskModel.CommandModel;
using TA.EditorX.UI.InsertCheckpoint;
using TA.EditorX.UI.WebAutomation.CommonFiles;
using Microsoft.Win32;
using mshtml;
using Automation.Common;
using Automation.Common.Configuration;


namespace TA.EditorX.UI.WebAutomation.WebRecorder.WebAutomationClass
{
	public partial class IERecorder : IWin32Window,IInsertCheckpointContract
	{
		/// <summary>
		/// Current window key, or -1 when none. CreateIE increments before looking for a free key,
		/// so the first window created from -1 gets key 0.
		/// </summary>
		public static int ArrIEIndex = -1;
		/// <summary>
		/// Shared by all instances, with one entry per open browser window. Most members index it
		/// with ArrIEIndex, so that index must name an existing key when they run.
		/// </summary>
		public static Dictionary<int, IERecorder> ArrIERecorder = new Dictionary<int, IERecorder>();
		/// <summary>
		/// Static, so the ObjRecordChildWindow property of every instance returns the recorder made
		/// by the latest StartRecordingIE.
		/// </summary>
		private static RecordChildWindowActivity m_WRAObjRecord;
		public RecordChildWindowActivity ObjRecordChildWindow
		{
			get { return m_WRAObjRecord; }
		}
		
		public SHDocVw.InternetExplorer IE;
		public mshtml.HTMLDocument HtmDoc;
		/// <summary>
		/// Holds only the cookie from the latest Advise call; every cookie is also added to a
		/// CookieVal1 list.
		/// </summary>
		public int Cookie1;
		public string StartURL="";
		public bool IsExtractMultipleData;
		public IEExtractMultipleData ObjEMD;
		public List<ExtractMultipleData> EMDSelectedField;

		/// <summary>
		/// Cookies are stored as boxed ints and read back with Convert.ToInt32 before Unadvise.
		/// </summary>
		private readonly ArrayList CookieVal1 = new ArrayList();
		/// <summary>
		/// Maps a frame's sourceIndex, as a string, to a 1-based counter string; filled only by
		/// Iframindex.
		/// </summary>
		private Dictionary<string, string> ObjFrameDic = new Dictionary<string, string>();

		/// <summary>
		/// Supplies the IE window handle for IWin32Window, so this recorder can own a message box,
		/// as OnNavigateError does.
		/// </summary>
		public nint Handle
        {
            get { return (IntPtr)IE.HWND; }
        }

		/// <summary>
		/// The error is handled only when TargetFrameName, converted to double, differs from the
		/// fixed value tested here. IsNavgateErrorComplated stays false while the dialog is open.
		/// All windows are hidden and child-window recording is paused for the whole exchange.
		/// </summary>
		internal void OnNavigateError(object pDisp, ref object URL, ref object Flags, ref object TargetFrameName, ref bool Cancel)
		{
			if (Convert.ToDouble(TargetFrameName) != -2.14746726e+09)
			{
				WRLogger.IsNavgateErrorComplated = false;
			    MakeIEVisibleTrueorFalse(false);
			    RecordChildWindowActivity.Pause();
			    
			    System.Windows.Forms.DialogResult result;
				string strMessage;

				// Bind with main window so that message box shows over webrecorder window only
				// And this will also make sure that it won't go behind webrecorder window like always on top
				var errorMessageBox = new Form();
				errorMessageBox.TopMost = true;
				errorMessageBox.TopLevel = true;
				result = MessageBox.Show(this, WebStringEnum.GetStringValue(WebRecorderErrorMessages.IEEncouteredProblem), WRLogger.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Error);
			    // Answering No shows the page-load error with the failing URL, flags the failure in
			    // WRLogger and brings the toolbar back; either answer then makes all windows
			    // visible again and resumes recording.
			    if (result == System.Windows.Forms.DialogResult.No)
			    {
			        strMessage = WebStringEnum.GetStringValue(WebRecorderErrorMessages.ErrorWhileLoadingPage).Replace("{URL}", Convert.ToString(URL));
			        MessageBox.Show(strMessage, WRLogger.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			        WRLogger.IsNavigateErrorOccured = true;
			        WRLogger.ShowHideToolBarForm(true);
			        try
			        {
			            IE.Visible = true;
			        }
			        catch (Exception ex)
			        {
			            Log.Write(Log.Modules.WebRecorder, Log.LogTypes.Exception, "Unable to make IE visible", String.Empty, ex);
			        }
			    }
			    MakeIEVisibleTrueorFalse(true);
			    RecordChildWindowActivity.Resume();
			    WRLogger.IsNavgateErrorComplated = true;
			}
		}

		/// <summary>
		/// Only a WindowIndex of 2 reaches WRLogger; any other value does nothing.
		/// </summary>
		private static void EnableGoBack(int WindowIndex,bool b)
		{
			if(WindowIndex==2)
			{
				WRLogger.EnableDisableGoBackButton(b);
			}
		}
		
		/// <summary>
		/// When HlghtType is 1, 2 or 5 the new window is cancelled. Otherwise CreateIE registers a
		/// new recorder and moves ArrIEIndex to it, and that recorder's browser is handed back
		/// through ppDisp to host the popup. With no windows registered, ppDisp is left as given.
		/// </summary>
		private void IE_NewWindow3(ref object ppDisp, ref bool cancel)
		{
			if((WRLogger.HlghtType==1) || (WRLogger.HlghtType==2) || (WRLogger.HlghtType==5))
			{
				cancel=true;
				return;
			}
			if (ArrIERecorder.Count > 0)
			{
				CreateIE("", false);
				ppDisp = (ArrIERecorder[ArrIEIndex].IE);
				((SHDocVw.InternetExplorer)ppDisp).Visible = true;

				// A failure to bring the new window forward is ignored.
				try
				{
		 		WRLogger.SetForegroundWindow((IntPtr)ArrIERecorder[ArrIEIndex].IE.HWND);
				}
				catch
				{
				}
			}
		}


		/// <summary>
		/// Writes a step with CommandIndex 2 and the closing window's last URL, then removes the
		/// window. The first key the dictionary enumerates becomes current, or -1 when none remain.
		/// </summary>
		private void IE_Quit()
		{
			if (WRLogger.StartWRARecording)
			{
				RecordChildWindowActivity.GetRecordCollection();
			}

			WRLogger.IsNavgateErrorComplated = true;
			// Must run before Remove, because GetCurrentIEIndex finds this window by HWND in the
			// dictionary and would return -1 once it is gone.
			ArrIEIndex = GetCurrentIEIndex();
			AAHtmlControl Row = new AAHtmlControl();
			Row.CommandIndex = 2;
			Row.IEWindowIndicator = ArrIEIndex;
			Row.PageURL = ArrIERecorder[ArrIEIndex].IE.LocationURL ??"";
			WRLogger.AddCommandToFile(Row);
			ArrIERecorder.Remove(ArrIEIndex);

			if (ArrIERecorder.Count > 0)
			{
				foreach (var i in ArrIERecorder.Keys)
				{
					ArrIEIndex = i;
					break;
				}
			}
			else
			{
				ArrIEIndex = -1;
			}
		}
		
	
		/// <summary>
		/// Cancelled for HlghtType 1, 2 or 5. Refreshes WRLogger values and child-window records,
		/// and a failure there is only logged. No new sink is attached here; each branch only
		/// detaches one existing sink.
		/// </summary>
		private void Ie_NavigateComplete2(object pDisp, ref object url, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers, ref bool Cancel)
		{
			if((WRLogger.HlghtType==1) || (WRLogger.HlghtType==2) || (WRLogger.HlghtType==5))
			{
				Cancel=true;
				return;
			}
            WRLogger.GetValue();
			try
			{
				RecordChildWindowActivity.GetRecordCollection();
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.WebRecorder, Log.LogTypes.Exception, "Stop fetch WrA recording", String.Empty, ex);
			}

			// Checking IE Dom has Frame or IFram
			var objhtmldoc = (HTMLDocument)IE.Document;
			// For a framed page, the document comes from pDisp, the browser object that finished
			// navigating. The loop breaks after its first pass, so only CookieVal1[0] is
			// unadvised, and it is not removed from the list. An Unadvise failure is logged and
			// rethrown.
			if (objhtmldoc.getElementsByTagName("Frame").length != 0 )
			{
				HtmDoc = (HTMLDocument)((SHDocVw.InternetExplorer)pDisp).Document;
				System.Runtime.InteropServices.ComTypes.IConnectionPointContainer icpc = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)HtmDoc;
				Guid cpGuid = typeof(HTMLDocumentEvents2).GUID;
				System.Runtime.InteropServices.ComTypes.IConnectionPoint icp;
				icpc.FindConnectionPoint(ref cpGuid, out icp);
				for (int i = 0; i <= CookieVal1.Count - 1; i++)
				{
					try
					{
						icp.Unadvise(Convert.ToInt32(CookieVal1[i]));
					}
					catch (Exception ex)
					{
						Log.Write(Log.Modules.WebRecorder, Log.LogTypes.Exception, "Unable to make make advised unsuccessfull", string.Empty, ex);
						throw;
					}
					break;
				}

				return;
			}
			else
			{
				GetOutlookDoc(objhtmldoc);
			}
		}

		/// <summary>
		/// Makes this window current, then chooses how to attach sinks. Because the IFRAME test
		/// comes first, a page with iframes goes only to EnumFrame with no top-level sink. FRAME or
		/// FRAMESET pages get both a top-level sink and EnumFrame, and plain pages get only the
		/// top-level sink.
		/// </summary>
		private void IE_NewWindow2(object pDisp, ref object URL)
		{
            WRLogger.IsNavgateErrorComplated = true;
			ArrIEIndex = GetCurrentIEIndex();
			var DocPage = (mshtml.HTMLDocument)((SHDocVw.InternetExplorer)IE).Document;
			if (DocPage.getElementsByTagName("IFRAME").length != 0)
			{
				EnumFrame((HTMLDocument)IE.Document);
			}
			else if (DocPage.getElementsByTagName("Frame").length != 0 || DocPage.getElementsByTagName("FRAMESET").length != 0)
			{
				SubscribeToFramEvent(DocPage);
				EnumFrame((HTMLDocument)IE.Document);
			}
			else
			{
				SubscribeToFramEvent(DocPage);
			}
		}

		/// <summary>
		/// GetOutlookDoc first detaches one earlier sink of the current window. A new
		/// IEHTMLDocumentEvents sink is then advised and its cookie stored in that window's list.
		/// HasFrame false marks the sink as belonging to the top-level document. Errors are logged
		/// and rethrown.
		/// </summary>
		private void SubscribeToFramEvent(HTMLDocument Doc)
		{
			try
			{
                
				GetOutlookDoc(Doc);
				HtmDoc = Doc;
				System.Runtime.InteropServices.ComTypes.IConnectionPointContainer icpc = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)HtmDoc;
				Guid cpGuid = typeof(HTMLDocumentEvents2).GUID;
				System.Runtime.InteropServices.ComTypes.IConnectionPoint icp;
				icpc.FindConnectionPoint(ref cpGuid, out icp);

				var objh3 = new IEHTMLDocumentEvents();
				icp.Advise(objh3, out Cookie1);

				 ArrIERecorder[ArrIEIndex].CookieVal1.Add(Cookie1);
				
				var objfd = new FrameInfo { HasFrame = false, FrameName = "",FrameIndex = 0 };
				objh3.IEWindowIndicator=GetCurrentIEIndex();
				objh3.FrameDetail = objfd;
				objh3.Doc = HtmDoc;
				objh3.ObjIERecorder = ArrIERecorder[ArrIEIndex];
				objh3.IE = IE;
			}
			catch (Exception Ex)
			{
                Log.Write(Log.Modules.WebRecorder, Log.LogTypes.Exception, "Unable to SubscribeToFramEvent Event", string.Empty, Ex);
                throw Ex;
			}
		}

		/// <summary>
		/// Same wiring as SubscribeToFramEvent, but for an iframe document. The sink's FrameInfo
		/// carries HasFrame true, the iframe name and its sourceIndex.
		/// </summary>
		private void Loadiframdoc(HTMLDocument Doc, IHTMLIFrameElement FramElement)
		{
			try
			{
				GetOutlookDoc(Doc);
				HtmDoc = Doc;
				System.Runtime.InteropServices.ComTypes.IConnectionPointContainer icpc =
					(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) HtmDoc;
				Guid cpGuid = typeof(HTMLDocumentEvents2).GUID;
				System.Runtime.InteropServices.ComTypes.IConnectionPoint icp;
				icpc.FindConnectionPoint(ref cpGuid, out icp);
				var objh3 = new IEHTMLDocumentEvents();
				icp.Advise(objh3, out Cookie1);
				ArrIERecorder[ArrIEIndex].CookieVal1.Add(Cookie1);

				objh3.Doc = HtmDoc;
				var objfd = new FrameInfo();
				objfd.HasFrame = true;
				objfd.FrameName = ((HTMLIFrameClass) FramElement).name;
				objfd.FrameIndex = ((HTMLIFrameClass) FramElement).sourceIndex;
				try
				{
					// The src is recorded only when the GetSRC setting is "1"; the default is "0".
					if (ProductConfiguration.GetValue(ProductComponents.WebAutomation,"Configuration","GetSRC","0").Equals("1"))
					{
						objfd.FrameSrc = ((HTMLIFrameClass) FramElement).src;
					}

					// A failure reading id or counter is logged, but the sink stays attached with
					// those fields unset.
					objfd.FrameId = ((HTMLIFrameClass) FramElement).id;
					objfd.FrameIndexCounter =
						Iframindex(Convert.ToInt32(((HTMLIFrameClass) FramElement).sourceIndex));
				}
				catch (Exception exp)
				{
                    Log.Write(Log.Modules.WebRecorder, Log.LogTypes.Exception, "Unable to make IFrame visible", string.Empty, exp);
				}

				objh3.IEWindowIndicator = GetCurrentIEIndex();
				objh3.FrameDetail = objfd;
				objh3.ObjIERecorder = ArrIERecorder[ArrIEIndex];
				objh3.IE = IE;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Same as Loadiframdoc, but for FRAME elements read through DispHTMLFrameElement. Failures
		/// reading src, id or counter are ignored silently.
		/// </summary>
		private void LoadFramediframdoc(HTMLDocument Doc, HTMLFrameElement FramElement)
		{
			try
			{
				
				GetOutlookDoc(Doc);
				HtmDoc = Doc;
				System.Runtime.InteropServices.ComTypes.IConnectionPointContainer icpc =
					(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) HtmDoc;

				Guid cpGuid = typeof(HTMLDocumentEvents2).GUID;
				System.Runtime.InteropServices.ComTypes.IConnectionPoint icp;
				icpc.FindConnectionPoint(ref cpGuid, out icp);

				var objh3 = new IEHTMLDocumentEvents();
				icp.Advise(objh3, out Cookie1);
				ArrIERecorder[ArrIEIndex].CookieVal1.Add(Cookie1);

				objh3.Doc = HtmDoc;
				var objfd=new FrameInfo();
				objfd.HasFrame = true;
				objfd.FrameName = ((DispHTMLFrameElement) FramElement).name;
				objfd.FrameIndex = ((DispHTMLFrameElement) FramElement).sourceIndex;
				
				try
				{
					if (ProductConfiguration.GetValue(ProductComponents.WebAutomation,"Configuration","GetSRC","0").Equals("1"))
					{
						objfd.FrameSrc = ((DispHTMLFrameElement) FramElement).src;
					}

					objfd.FrameId = ((DispHTMLFrameElement) FramElement).id;
					objfd.FrameIndexCounter =
						Iframindex(Convert.ToInt32(((DispHTMLFrameElement) FramElement).sourceIndex));
				}
				catch
				{
				}

				objh3.IEWindowIndicator = GetCurrentIEIndex();
				objh3.FrameDetail = objfd;
				objh3.ObjIERecorder = ArrIERecorder[ArrIEIndex];
				objh3.IE = IE;
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Sets HtmDoc and removes at most one sink of the current window. It tries each cookie in
		/// order, and the first one Unadvise accepts is removed from the list. Example: with
		/// cookies [5, 7], if Unadvise(5) throws and Unadvise(7) succeeds, the list becomes [5]. An
		/// empty list does nothing.
		/// </summary>
		private void GetOutlookDoc(HTMLDocument doc)
		{
			try
			{
				HtmDoc = doc;
				System.Runtime.InteropServices.ComTypes.IConnectionPointContainer icpc =
					(System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) HtmDoc;

				Guid cpGuid = typeof(HTMLDocumentEvents2).GUID;
				System.Runtime.InteropServices.ComTypes.IConnectionPoint icp;
				icpc.FindConnectionPoint(ref cpGuid, out icp);

				for (int i = 0; i <= ArrIERecorder[ArrIEIndex].CookieVal1.Count - 1; i++)
				{
					try
					{
						icp.Unadvise(Convert.ToInt32(ArrIERecorder[ArrIEIndex].CookieVal1[i]));
						ArrIERecorder[ArrIEIndex].CookieVal1.RemoveAt(i);
						break;
					}
					catch
					{
					}
				}
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Gives each distinct sourceIndex a stable 1-based counter in order of first sight. Calls
		/// with 14, 30, 14 return 1, 2, 1. The loop body returns on its first pass, so it acts as a
		/// single lookup.
		/// </summary>
		private int Iframindex(int PassIndx)
		{
			if (ObjFrameDic.Count == 0)
			{
				ObjFrameDic.Add(PassIndx.ToString(), (ObjFrameDic.Count + 1).ToString());
				return ObjFrameDic.Count;
			}
			for (int i = 0; i <= ObjFrameDic.Count; i++)
			{
				if (ObjFrameDic.ContainsKey(PassIndx.ToString()))
				{
					return Convert.ToInt16(ObjFrameDic[PassIndx.ToString()]);
				}
				ObjFrameDic.Add(PassIndx.ToString(), (ObjFrameDic.Count + 1).ToString());
				return Convert.ToInt16(ObjFrameDic.Count);
			}
			return 0;
		}

		/// <summary>
		/// ArrIEIndex is reset to -1 first. Without a browser, CreateIE registers a new recorder
		/// under the next free key. Otherwise this instance is registered under key 0, then
		/// maximized and shown.
		/// </summary>
		[STAThread]
		public void StartRecordingIE()
		{

            try
            {
				var navigationWorker = new NavigationWorker();
				navigationWorker.Owner = this;
				ArrIEIndex = -1;
				if (IE == null)
				{
					CreateIE("", false);
				}
				else
				{
					ArrIEIndex++;
					ArrIERecorder.Add(ArrIEIndex, this);
					WRLogger.ShowWindow((IntPtr) ArrIERecorder[ArrIEIndex].IE.HWND,
						ShowWindowCommand.Maximize);
					((SHDocVw.InternetExplorer) ArrIERecorder[ArrIEIndex].IE).Visible = true;
				}

				// The child-window recorder is bound to the current window's HWND and kept in the
				// static field.
				if (WRLogger.StartWRARecording)
				{
					m_WRAObjRecord = new RecordChildWindowActivity((long) ArrIERecorder[ArrIEIndex].IE.HWND);
					m_WRAObjRecord.Start();
				}

				navigationWorker.isdone = false;
				// Navigation runs on its own thread while this thread pumps messages until isdone
				// is set.
				var objthrd = new Thread(new ThreadStart(navigationWorker.RunNavigation));
				objthrd.Start();
				WRLogger.LoadToolBar();
				while (!navigationWorker.isdone)
				{
					// Well to be precise I don't want to execute any line of code
					// Until manually set navigation is completed
					// If i'll not Do DoEvents, browser will not load the sample website coz of Thread wait
					// To remove this issue I used while here.
					Application.DoEvents();
					Application.DoEvents();
					Application.DoEvents();
				}

				// Once navigation ends, waits for the page to load and writes the open step with
				// StartURL.
				WRLogger.IsRecordingStarted = true;
                WRLogger.WaitForPageToLoad(ArrIERecorder[ArrIEIndex].IE);
				WriteIEOpenEvent(StartURL);
			}
			catch (Exception ex)
			{
				Log.Write(Log.Modules.WebRecorder, Log.LogTypes.Exception, "Unable to start recording", string.Empty, ex);
				throw;
			}

		}

		/// <summary>
		/// Keys are handed out by incrementing ArrIEIndex past the keys in use, so each new window
		/// gets the next free key and becomes current, also when the current index has moved back to
		/// a lower key. When called from the editor the window is neither maximized nor shown.
		/// </summary>
		public static void CreateIE(string url="", bool isFromEditor=false)
		{
			if (ArrIERecorder.Count >= 0)
			{
				ArrIEIndex++;
				while (ArrIERecorder.ContainsKey(ArrIEIndex))
				{
					ArrIEIndex++;
				}
				// The constructor depends on WRLogger.NeedToRecord, and url is passed only to the
				// one used when recording is off. Example: with keys 0 and 1 in use and ArrIEIndex
				// at 0, the loop skips 1 and the new window gets key 2.
				ArrIERecorder.Add(ArrIEIndex, WRLogger.NeedToRecord ? new IERecorder() : new IERecorder(url));
			}

			if (!isFromEditor)
			{
				WRLogger.ShowWindow((IntPtr) ArrIERecorder[ArrIEIndex].IE.HWND,
					ShowWindowCommand.Maximize);
				((SHDocVw.InternetExplorer) ArrIERecorder[ArrIEIndex].IE).Visible = true;
			}
		}
		
		/// <summary>
		/// Navigates the window at ArrIEIndex, which may not be this one; IE being non-null is only
		/// a guard. The empty-string objects fill the optional Navigate arguments. Any error is
		/// swallowed.
		/// </summary>
		public void Navigate(string vURL)
		{
            try
			{
				if(IE !=null && ArrIERecorder.Count > 0)
				{
				object Nothing = string.Empty;
				((SHDocVw.InternetExplorer)ArrIERecorder[ArrIEIndex].IE).Visible = true;
           	 	((SHDocVw.InternetExplorer)ArrIERecorder[ArrIEIndex].IE).Navigate(vURL, ref Nothing, ref Nothing, ref Nothing, ref Nothing);
				WRLogger.WaitForPageToLoad(ArrIERecorder[ArrIEIndex].IE);
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// The recorder must already exist, that is, StartRecordingIE ran with StartWRARecording
		/// on, or this throws NullReferenceException.
		/// </summary>
		public void RecordChildWindowEventOnHwnd(long ieHwnd)
		{
			m_WRAObjRecord.IeHwnd = ieHwnd;
		}

		/// <summary>
		/// Finds this window's key by matching HWND, or returns -1 when it is not registered.
		/// </summary>
		public int GetCurrentIEIndex()
		{
			foreach (var index in ArrIERecorder.Keys)
			{
				if (IE.HWND == ArrIERecorder[index].IE.HWND)
				{
					return index;
				}
			}

			return -1;
		}
		/// <summary>
		/// Each window is brought forward in turn, so the last one enumerated ends in front. The
		/// first exception stops the loop, and the remaining windows keep their state.
		/// </summary>
		public static void MakeIEVisibleTrueorFalse(bool isVisible)
		{
			try
			{
				foreach (var recorder in ArrIERecorder.Values)
				{
					recorder.IE.Visible=isVisible;
					WRLogger.SetForegroundWindow((IntPtr)recorder.IE.HWND);
				}
			}
			catch (Exception Ex)
			{
                Log.Write(Log.Modules.WebRecorder, Log.LogTypes.Exception, "Unable to set make IE visibility", string.Empty, Ex);
            }
		}

		/// <summary>
		/// Going back is saved as a step with CommandIndex 8, holding the URL of the page it went
		/// back to.
		/// </summary>
		public static void DoBack()
		{
			try
			{
				// Any exception from going back or waiting skips writing the step.
				ArrIERecorder[ArrIEIndex].IE.GoBack();
				WRLogger.WaitForPageToLoad(ArrIERecorder[ArrIEIndex].IE);
				AAHtmlControl Row = new AAHtmlControl();
				Row.CommandIndex = 8;
				Row.IEWindowIndicator = ArrIEIndex;
				Row.PageURL = ArrIERecorder[ArrIEIndex].IE.LocationURL ?? "";
				WRLogger.AddCommandToFile(Row);

			}
			catch(Exception )
			{
			}
		}

		/// <summary>
		/// Writes an open step with CommandIndex 1, a screenshot, and the current title and URL.
		/// The URL is always marked checked, and the title only when it is non-empty.
		/// </summary>
		public void WriteIEOpenEvent(string mStrURL)
		{
			var xmlData = new AAHtmlControl();
			try
			{
				xmlData.PageURL = mStrURL;
				xmlData.CommandIndex = 1;
				xmlData.ControlIndex = Convert.ToInt16((int) HTMLControlIndex.NoControl);
				xmlData.IEImageIndicator = WRLogger.TakeScreenShot(IE);
				xmlData.PagetitleForOpenExisting = ((HTMLDocument) ArrIERecorder[ArrIEIndex].IE.Document).title;
				xmlData.PageURLForOpenExisting = ArrIERecorder[ArrIEIndex].IE.LocationURL;
				if (!string.IsNullOrEmpty(xmlData.PagetitleForOpenExisting))
				{
					xmlData.IsTitleChecked = true;
				}

				xmlData.IsURLChecked = true;
			}
            catch
            {
            }

			// Written even when filling failed partway, with whatever fields were set before the
			// exception.
			WRLogger.AddCommandToFile(xmlData);
		}

		/// <summary>
		/// Records are collected before the child-window recorder is stopped.
		/// </summary>
		public void StopWRARecording()
		{
			if (WRLogger.StartWRARecording)
			{
				RecordChildWindowActivity.GetRecordCollection();
			}

			if (m_WRAObjRecord != null) m_WRAObjRecord.Stop();
		}

		/// <summary>
		/// Pauses only when WRA recording is on, whereas OnNavigateError pauses unconditionally.
		/// </summary>
		public void PauseObjectRecorder()
		{
			if (WRLogger.StartWRARecording)
			{
				RecordChildWindowActivity.Pause();
			}
		}

		public void ResumeObjectRecorder()
		{
			if (WRLogger.StartWRARecording)
			{
				RecordChildWindowActivity.Resume();
			}
		}

		/// <summary>
		/// The argument must be an AAHtmlControl, or the cast throws InvalidCastException. The
		/// control itself adds the validation step to the command.
		/// </summary>
		public ICommand GetDefaultInsertCheckpoint(object checkpintInfoObject)
		{
			var command = new Command(WRLogger.WebRecorderTask, "ieValidationCommand@TaskBuilder", "perform");
			return    ((AAHtmlControl)checkpintInfoObject).AddIEValidationStep(command);
		}

		/// <summary>
		/// Because Navigate swallows its exceptions, isdone is set even when navigation fails, so
		/// the wait loop in StartRecordingIE ends.
		/// </summary>
		private sealed class NavigationWorker
		{
			public bool isdone;
			public IERecorder Owner;

			public void RunNavigation()
			{
				Owner.Navigate(Owner.StartURL);
				isdone = true;
			}
		}
	}
}
