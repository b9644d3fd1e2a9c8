/*
 * Runs the main window of a GPX track viewer. Opening a file lists its track names in cbTracks and
 * its waypoints in arWaypoint. Picking a track re-reads the file to fill the point list lvPoint
 * and the arTrack list in step, so row i of one always matches entry i of the other. Loading can
 * insert interpolated points, keep or merge segments, filter by a date range and flag or drop
 * speed outliers; the new points then go to the optional map, profile and picture windows.
 * Selection changes are deferred through a posted window message so that a burst of list events is
 * handled once. The points can be exported as GPX or KML here, or through LvTool, and exceptions
 * escaping the UI end in an error dialog.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.Globalization;
using System.Resources;
using Jasta.Shared.Forms;
using Jasta.Shared.Tools;
using Jasta.Shared.Tools.AppError;
using Jasta.Shared.Tools.ListView;

namespace Jasta
{
	public partial class FrmMain : Form, IMRUClient
	{		
		/// <summary>
		/// Held in a field so the helper attached to this form stays referenced for the form's
		/// lifetime.
		/// </summary>
		private StickyWindows stick = null;
		/// <summary>
		/// Created in OnLoad, so the recent-file calls in OpenFile and UpdateMruCombo depend on the
		/// form having loaded first; it is the source of the cbFiles entries.
		/// </summary>
		private MRUManager mruManager = null;
		/// <summary>
		/// Path of the open GPX file. LoadList parses this file again on every load, and the field
		/// keeps its old value when OpenFile fails before assigning it.
		/// </summary>
		private string fileName = string.Empty;
		/// <summary>
		/// Listed track points as GpsPoint objects. Entry i belongs to lvPoint.Items[i], so every
		/// add and remove below touches both lists at the same index.
		/// </summary>
		private ArrayList arTrack = new ArrayList();
		/// <summary>
		/// Waypoints of the open file, refilled by OpenFile and written as they are by SaveGpx and
		/// SaveKml.
		/// </summary>
		private ArrayList arWaypoint = new ArrayList();
		private FrmMap frmMap = null;
		private FrmProfile frmProfile = null;
		private FrmPicture frmPicture = null;
		/// <summary>
		/// Largest point speed of the current list, used to scale the bar column; it is reset to
		/// zero before each full recount.
		/// </summary>
		public double MaxSpeed = 0.0;
		/// <summary>
		/// Designer texts of the distance and speed headers, kept with their unit placeholders so
		/// SetUnits can substitute units again after the visible header has been rewritten.
		/// </summary>
		private string colHeaderDistanceUnformatted = "";
		private string colHeaderSpeedUnformatted = "";
		/// <summary>
		/// Designer texts of the trip and selection panels, used as String.Format templates with
		/// two arguments: distance and speed.
		/// </summary>
		private string fmtPanelSelection = "";
		private string fmtPanelTrip = "";
		/// <summary>
		/// Makes OnActivated run the start-up file open only on the first activation, not each time
		/// the window regains focus.
		/// </summary>
		private bool firstTimeActivated = false;
		private System.Drawing.Rectangle rectTopMost = Rectangle.Empty;
		/// <summary>
		/// Set by SelectFileTypeChanged when a device entry is picked in the file dialog, then read
		/// and cleared by SelectFile to show the download form instead.
		/// </summary>
		private bool showFrmGpsDownload = false;
		/// <summary>
		/// Bounding box of the listed points, widened in AddItem. LoadList resets it to ±999999 so
		/// that the first point sets all four values. SaveGpx, SaveKml and ReloadMapfile read it.
		/// </summary>
		private double maxLatitude = 0.0;
		private double minLatitude = 999999;
		private double maxLongitude = 0.0;
		private double minLongitude = 999999;
		/// <summary>
		/// True while a posted selection message is pending, so a run of SelectedIndexChanged
		/// events queues at most one message.
		/// </summary>
		private bool invalidateSelection = false;
		private LvTool lvTool = null;
		private Point mapLocation = Point.Empty;
		private Point profileLocation = Point.Empty;
		private Point pictureLocation = Point.Empty;
		/// <summary>
		/// True once the user has edited a date or time picker. Only then does LoadList filter by
		/// the picker range, and only while it is false are the pickers reset to the track's first
		/// and last times.
		/// </summary>
		private bool dateFilterValueChanged = false;

		private System.Windows.Forms.ComboBox cbFiles;
		private System.Windows.Forms.Button btnGoogle;
		private System.Windows.Forms.CheckBox chkPicture;
		private System.Windows.Forms.ComboBox cbTracks;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.Button btnFile;
		private System.Windows.Forms.Label lblTrack;
		/// <summary>
		/// Point list whose rows mirror arTrack. It offers SuppressUpdateOnPaint and the speed bar
		/// drawing used during loading.
		/// </summary>
		private ListViewPoints lvPoint;
		private System.Windows.Forms.Button btnCalc;
		private System.Windows.Forms.Button btnSpeed;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Button btnOpt;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.CheckBox chkMap;
		private System.Windows.Forms.ColumnHeader chLat;
		private System.Windows.Forms.ColumnHeader chLon;
		private System.Windows.Forms.ColumnHeader chTime;
		private System.Windows.Forms.ColumnHeader chDist;
		private System.Windows.Forms.ColumnHeader chSpeed;
		private System.Windows.Forms.ColumnHeader chHeight;
		private System.Windows.Forms.StatusBarPanel sbPanelTrip;
		private System.Windows.Forms.StatusBarPanel sbPanelSelection;
		private ProgressStatusBar statusBar;
		private System.Windows.Forms.ColumnHeader chDirection;
		private System.Windows.Forms.Button btnPrint;
		private System.Windows.Forms.Button btnPreview;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.PictureBox pictureBoxSaveAsProperties;
		private System.Windows.Forms.CheckBox chkProfile;
		private System.Windows.Forms.DateTimePicker datePicker1;
		private System.Windows.Forms.DateTimePicker datePicker2;
		private System.Windows.Forms.DateTimePicker timePicker1;
		private System.Windows.Forms.DateTimePicker timePicker2;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Button btnInfo;
		private System.Windows.Forms.ColumnHeader chSpeedProgress;
		private ProgressPanel sbPanelProgress;
		private System.Windows.Forms.ColumnHeader chSegment;
		private System.Windows.Forms.Button btnRefresh;
		private System.Windows.Forms.Button btnDeletePt;
		private System.Windows.Forms.ContextMenu mnuMRU;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Sends synchronously; used to close the file dialog and to set the list view selection
		/// mark.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		private static extern IntPtr SendMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern IntPtr GetSystemMenu(IntPtr hWnd, int bRevert);

		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern int AppendMenu(IntPtr hMenu, int uFlags, int uIDNewItem, string lpNewItem);

		/// <summary>
		/// Queues a message instead of handling it at once. lvPoint_SelectedIndexChanged uses it so
		/// that UpdateSelection runs from WndProc after the selection events are done.
		/// </summary>
		[DllImport("user32.dll", CharSet=CharSet.Auto, SetLastError=true)]
		public static extern IntPtr PostMessage(IntPtr hWnd, int msg, int wParam, int lParam);

		/// <summary>
		/// Passed to MRUManager as the key under which it keeps the recent file list.
		/// </summary>
		private const string registryPath = "Software\\Jasta";
		/// <summary>
		/// WM_USER + 1001 is this form's own deferred selection message, handled in WndProc.
		/// </summary>
		private const int WM_USER = 0x400; //(Dec= 1024) positive number in hex
		private const int LVM_FIRST = 0x1000; //(Dec=4096)
		/// <summary>
		/// Sets the anchor that Shift-click range selection extends from, so a selection made by
		/// SelectTrackIndex behaves like a click on that row.
		/// </summary>
		private const int LVM_SETSELECTIONMARK	= (LVM_FIRST + 67); //(Dec=4163)
		private const int WM_SYSCOMMAND = 0x0112; //(Dec=274)
		/// <summary>
		/// Flags for AppendMenu when OnLoad adds a separator and the Info item to the system menu.
		/// </summary>
		private const int MF_SEPARATOR = 0x0800; // (Dec=2048)
		private const int MF_STRING = 0x0;  // (Dec=0)

		//Static fields
		private static FrmMain mainForm = null;
		/// <summary>
		/// Static so other forms can read the current settings without a reference to this form.
		/// The constructor and btnOpt_Click copy values into it from FrmOpt.
		/// </summary>
		public static JastaSettings Settings = new JastaSettings();
		/// <summary>
		/// Increased by each LoadList call. A running LoadList compares it with its own copy and
		/// returns as soon as a newer call has started, so an older load stops writing into the
		/// list.
		/// </summary>
		private static int loadListCnt = 0;

		/// <summary>
		/// Set in Main when the form is created; returns that single main window.
		/// </summary>
		public static FrmMain MainForm
		{
			get
			{
				return mainForm;
			}
		}

		//Constructor
		public FrmMain()
		{
			// Must run first, because the header and panel texts read below are the values it
			// sets.
			InitializeComponent();		

			// Captured before SetUnits rewrites the headers, because the replacement removes the
			// placeholders.
			colHeaderDistanceUnformatted = chDist.Text;
			colHeaderSpeedUnformatted = chSpeed.Text;

			// A new options form supplies the stored option values, which are copied into the
			// shared Settings before any file is loaded.
			FrmOpt frmOpt = new FrmOpt();
			Settings.Intervall        = frmOpt.Intervall;
			Settings.RemoveSegments   = frmOpt.RemoveSegments;						
			Settings.CalculatingModel = frmOpt.CalculatingModel;
			Settings.CalculatingTrue  = frmOpt.CalculatingTrue;
			Settings.DetectErrors     = frmOpt.DetectErrors;
			Settings.RemoveErrors     = frmOpt.RemoveErrors;
			Settings.Map              = frmOpt.Map;
			Settings.MapTopLeft       = frmOpt.MapTopLeft;
			Settings.MapBottomRight   = frmOpt.MapBottomRight;
			// Also writes the unit text into the distance and speed column headers.
			SetUnits(frmOpt.Speed);
			Settings.TimeFormat       = frmOpt.Time;

			// Panel texts are saved as format templates and then shown with dashes until a track
			// is loaded.
			fmtPanelTrip = sbPanelTrip.Text;
			fmtPanelSelection = sbPanelSelection.Text;
			sbPanelTrip.Text = String.Format(fmtPanelTrip, "-", "-");
			sbPanelSelection.Text = String.Format(fmtPanelSelection, "-", "-");
			// Localized strings come from the "strings" resource of this namespace in the
			// executing assembly.
			ResourceManager resManager = new ResourceManager(GetType().Namespace + ".strings", Assembly.GetExecutingAssembly());
			sbPanelProgress.Text = resManager.GetString("STATUS_READY");
			statusBar.UpdateValue(sbPanelProgress, 0);

			//Enable copy in sub-dialogs
			stick = new StickyWindows(this);
		}
	
		/// <summary>
		/// Stores the speed unit and rewrites both column headers from the saved templates.
		/// "&lt;ul&gt;" in the distance header becomes the length unit, and "&lt;ul&gt;/&lt;ut&gt;"
		/// in the speed header becomes the speed unit text.
		/// </summary>
		public void SetUnits(UnitsSpeed unitSpeed)
		{
			Settings.UnitSpeed = unitSpeed;
			lvPoint.Columns[chDist.Index].Text = colHeaderDistanceUnformatted.Replace("<ul>", JastaSettings.ToString(Settings.UnitLength));
			lvPoint.Columns[chSpeed.Index].Text = colHeaderSpeedUnformatted.Replace("<ul>/<ut>", JastaSettings.ToString(Settings.UnitSpeed));
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Contained components such as the tooltip are released only on explicit disposal.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		//Event Handlers
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (!DesignMode)
			{						
				// GetSystemMenu with 0 returns the window's own menu for changing. The added item
				// uses command id 16, which WndProc answers with the About dialog.
				IntPtr hMenu = GetSystemMenu(this.Handle, 0);
				AppendMenu(hMenu, MF_SEPARATOR, 0, null);
				AppendMenu(hMenu, MF_STRING, 16, "Info...");

				// Skipped in design mode. After creation, the recent entries are mirrored into
				// cbFiles.
				mruManager = new MRUManager();
				mruManager.Initialize(this,registryPath);
				UpdateMruCombo();
			}
		}

		/// <summary>
		/// On first activation only, opens the file named by the first command-line argument, or
		/// else clicks btnFile to show the open dialog. args[0] is the program itself, so a length
		/// above 1 means a file was passed.
		/// </summary>
		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated (e);
			if (!firstTimeActivated)
			{
				firstTimeActivated = true;
				string[] args = Environment.GetCommandLineArgs();
				if (args.GetLength(0) > 1)
				{
					OpenFile(args[1]);
				} else
				{
					btnFile.PerformClick();
				}
			}
		}
		
		/// <summary>
		/// Handles the Info system-menu command and the deferred selection message, then passes
		/// every message to the base procedure so default handling still runs.
		/// </summary>
		protected override void WndProc(ref Message message)
		{
			switch(message.Msg)
			{			
				case WM_SYSCOMMAND:
					if (message.WParam.ToInt32() == 16)
					{	// About...
						FrmAbout frmAbout = new FrmAbout();
						frmAbout.ShowDialog(this);
					}
					break;
				// Posted by lvPoint_SelectedIndexChanged. When it arrives the selection burst is
				// over, so UpdateSelection runs once on the final selection and the flag is
				// cleared for the next burst.
				case WM_USER + 1001:
					if(invalidateSelection == true)
					{
						UpdateSelection();
						invalidateSelection = false;
					}
					break;
          }
			base.WndProc(ref message);
		}

		[ConditionalAttribute("DEBUG")]
		static void ChangeLanguage()
		{
			//Switch UI language to English
			CultureInfo ci = CultureInfo.CreateSpecificCulture("en");
			Thread.CurrentThread.CurrentUICulture = ci;
		}
		
		
		/// <summary>
		/// Windows Forms dialogs and the clipboard need a single-threaded apartment.
		/// </summary>
		[STAThread()]
		static void Main()
		{
            // Exceptions raised in UI event handlers arrive here through
            // Application.ThreadException. Anything that still escapes Application.Run is caught
            // below and shown by the same handler.
            Application.ThreadException += new ThreadExceptionEventHandler(GlobalExceptionHandler);
            
			try
			{
				// mainForm is assigned before Run, so MainForm returns this instance while the
				// message loop runs.
				Application.Run(mainForm = new FrmMain());
			} 
			catch(Exception e)
			{
				GlobalExceptionHandler(null, new ThreadExceptionEventArgs(e));
			}
		}

		/// <summary>
		/// Calls to this method are omitted unless DEBUG is defined, so the debug button appears
		/// only in debug builds.
		/// </summary>
		[ConditionalAttribute("DEBUG")]
		static void ShowDebugButton(frmExceptionInfo exceptionDialog)
		{
			exceptionDialog.ShowDebugButton = true;
		}

		/// <summary>
		/// Wraps the exception in ExceptionInfo and tries to SOAP-serialize it into memory, copying
		/// the bytes into a string builder. It then shows the exception dialog modally, marked as
		/// unhandled, with a restart option and an unchecked report option.
		/// </summary>
		public static void GlobalExceptionHandler(Object sender, ThreadExceptionEventArgs e)
		{
			ExceptionInfo exceptionInfo = new ExceptionInfo(e.Exception);

			//Serialize Exceptioninfo
            StringBuilder exceptionData = new StringBuilder();
            
            MemoryStream stream = new MemoryStream();
            try
            {
                System.Runtime.Serialization.Formatters.Soap.SoapFormatter formatter = new System.Runtime.Serialization.Formatters.Soap.SoapFormatter();
    
                formatter.Serialize(stream, exceptionInfo);
                foreach(byte b in stream.GetBuffer())
                {
                    exceptionData.Append(System.Convert.ToChar(b));
                }
            }
            catch (Exception) 
            {
                // Serialization failures are ignored so that the dialog still appears.
                ;//Non-Serializable Content
            }
            finally
			{
				stream.Close();
			}

            frmExceptionInfo exceptionDialog = new frmExceptionInfo(exceptionInfo);
 			// Title is a fixed German message with the product name inserted at {0}.
 			exceptionDialog.TitleText = String.Format("{0} hat ein Problem festgestellt und muss beendet werden. Klicken Sie auf \"Erweitert\", um sich detaillierte Informationen anzeigen zu lassen!", Application.ProductName);
			exceptionDialog.UnhandledException = true;
			exceptionDialog.ShowAppRestart = true;
			exceptionDialog.MailTo = "errors@mail.example";
			exceptionDialog.ShowReportErrorLabel = true;
			exceptionDialog.CheckReportErrorLabel = false;
			ShowDebugButton(exceptionDialog);
			exceptionDialog.ShowDialog();
		}

		public static void GlobalExitHandler(Object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Designer-built layout. Nearly every property is read from the form's resources, so
		/// texts, sizes and positions can differ per culture. Control events are wired to the
		/// handlers in this class.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmMain));
			this.cbTracks = new System.Windows.Forms.ComboBox();
			this.lblFile = new System.Windows.Forms.Label();
			this.btnFile = new System.Windows.Forms.Button();
			this.lblTrack = new System.Windows.Forms.Label();
			this.lvPoint = new Jasta.ListViewPoints();
			this.chSegment = new System.Windows.Forms.ColumnHeader();
			this.chTime = new System.Windows.Forms.ColumnHeader();
			this.chLat = new System.Windows.Forms.ColumnHeader();
			this.chLon = new System.Windows.Forms.ColumnHeader();
			this.chHeight = new System.Windows.Forms.ColumnHeader();
			this.chDist = new System.Windows.Forms.ColumnHeader();
			this.chSpeed = new System.Windows.Forms.ColumnHeader();
			this.chSpeedProgress = new System.Windows.Forms.ColumnHeader();
			this.chDirection = new System.Windows.Forms.ColumnHeader();
			this.btnCalc = new System.Windows.Forms.Button();
			this.btnSpeed = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnOpt = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.chkMap = new System.Windows.Forms.CheckBox();
			this.statusBar = new Jasta.ProgressStatusBar();
			this.sbPanelProgress = new Jasta.ProgressPanel();
			this.sbPanelTrip = new System.Windows.Forms.StatusBarPanel();
			this.sbPanelSelection = new System.Windows.Forms.StatusBarPanel();
			this.btnPrint = new System.Windows.Forms.Button();
			this.btnPreview = new System.Windows.Forms.Button();
			this.btnCopy = new System.Windows.Forms.Button();
			this.pictureBoxSaveAsProperties = new System.Windows.Forms.PictureBox();
			this.chkProfile = new System.Windows.Forms.CheckBox();
			this.datePicker1 = new System.Windows.Forms.DateTimePicker();
			this.datePicker2 = new System.Windows.Forms.DateTimePicker();
			this.timePicker1 = new System.Windows.Forms.DateTimePicker();
			this.timePicker2 = new System.Windows.Forms.DateTimePicker();
			this.btnHelp = new System.Windows.Forms.Button();
			this.btnInfo = new System.Windows.Forms.Button();
			this.btnRefresh = new System.Windows.Forms.Button();
			this.btnDeletePt = new System.Windows.Forms.Button();
			this.cbFiles = new System.Windows.Forms.ComboBox();
			this.btnGoogle = new System.Windows.Forms.Button();
			this.chkPicture = new System.Windows.Forms.CheckBox();
			this.mnuMRU = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelProgress)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelTrip)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelSelection)).BeginInit();
			this.SuspendLayout();
			// 
			// cbTracks
			// 
			this.cbTracks.AccessibleDescription = resources.GetString("cbTracks.AccessibleDescription");
			this.cbTracks.AccessibleName = resources.GetString("cbTracks.AccessibleName");
			this.cbTracks.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbTracks.Anchor")));
			this.cbTracks.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbTracks.BackgroundImage")));
			this.cbTracks.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbTracks.Dock")));
			this.cbTracks.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbTracks.Enabled = ((bool)(resources.GetObject("cbTracks.Enabled")));
			this.cbTracks.Font = ((System.Drawing.Font)(resources.GetObject("cbTracks.Font")));
			this.cbTracks.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbTracks.ImeMode")));
			this.cbTracks.IntegralHeight = ((bool)(resources.GetObject("cbTracks.IntegralHeight")));
			this.cbTracks.ItemHeight = ((int)(resources.GetObject("cbTracks.ItemHeight")));
			this.cbTracks.Location = ((System.Drawing.Point)(resources.GetObject("cbTracks.Location")));
			this.cbTracks.MaxDropDownItems = ((int)(resources.GetObject("cbTracks.MaxDropDownItems")));
			this.cbTracks.MaxLength = ((int)(resources.GetObject("cbTracks.MaxLength")));
			this.cbTracks.Name = "cbTracks";
			this.cbTracks.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbTracks.RightToLeft")));
			this.cbTracks.Size = ((System.Drawing.Size)(resources.GetObject("cbTracks.Size")));
			this.cbTracks.TabIndex = ((int)(resources.GetObject("cbTracks.TabIndex")));
			this.cbTracks.Text = resources.GetString("cbTracks.Text");
			this.toolTip.SetToolTip(this.cbTracks, resources.GetString("cbTracks.ToolTip"));
			this.cbTracks.Visible = ((bool)(resources.GetObject("cbTracks.Visible")));
			this.cbTracks.SelectedIndexChanged += new System.EventHandler(this.cbTracks_SelectedIndexChanged);
			// 
			// lblFile
			// 
			this.lblFile.AccessibleDescription = resources.GetString("lblFile.AccessibleDescription");
			this.lblFile.AccessibleName = resources.GetString("lblFile.AccessibleName");
			this.lblFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblFile.Anchor")));
			this.lblFile.AutoSize = ((bool)(resources.GetObject("lblFile.AutoSize")));
			this.lblFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblFile.Dock")));
			this.lblFile.Enabled = ((bool)(resources.GetObject("lblFile.Enabled")));
			this.lblFile.Font = ((System.Drawing.Font)(resources.GetObject("lblFile.Font")));
			this.lblFile.Image = ((System.Drawing.Image)(resources.GetObject("lblFile.Image")));
			this.lblFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.ImageAlign")));
			this.lblFile.ImageIndex = ((int)(resources.GetObject("lblFile.ImageIndex")));
			this.lblFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblFile.ImeMode")));
			this.lblFile.Location = ((System.Drawing.Point)(resources.GetObject("lblFile.Location")));
			this.lblFile.Name = "lblFile";
			this.lblFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblFile.RightToLeft")));
			this.lblFile.Size = ((System.Drawing.Size)(resources.GetObject("lblFile.Size")));
			this.lblFile.TabIndex = ((int)(resources.GetObject("lblFile.TabIndex")));
			this.lblFile.Text = resources.GetString("lblFile.Text");
			this.lblFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblFile.TextAlign")));
			this.toolTip.SetToolTip(this.lblFile, resources.GetString("lblFile.ToolTip"));
			this.lblFile.Visible = ((bool)(resources.GetObject("lblFile.Visible")));
			// 
			// btnFile
			// 
			this.btnFile.AccessibleDescription = resources.GetString("btnFile.AccessibleDescription");
			this.btnFile.AccessibleName = resources.GetString("btnFile.AccessibleName");
			this.btnFile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnFile.Anchor")));
			this.btnFile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnFile.BackgroundImage")));
			this.btnFile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnFile.Dock")));
			this.btnFile.Enabled = ((bool)(resources.GetObject("btnFile.Enabled")));
			this.btnFile.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnFile.FlatStyle")));
			this.btnFile.Font = ((System.Drawing.Font)(resources.GetObject("btnFile.Font")));
			this.btnFile.Image = ((System.Drawing.Image)(resources.GetObject("btnFile.Image")));
			this.btnFile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFile.ImageAlign")));
			this.btnFile.ImageIndex = ((int)(resources.GetObject("btnFile.ImageIndex")));
			this.btnFile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnFile.ImeMode")));
			this.btnFile.Location = ((System.Drawing.Point)(resources.GetObject("btnFile.Location")));
			this.btnFile.Name = "btnFile";
			this.btnFile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnFile.RightToLeft")));
			this.btnFile.Size = ((System.Drawing.Size)(resources.GetObject("btnFile.Size")));
			this.btnFile.TabIndex = ((int)(resources.GetObject("btnFile.TabIndex")));
			this.btnFile.Text = resources.GetString("btnFile.Text");
			this.btnFile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnFile.TextAlign")));
			this.toolTip.SetToolTip(this.btnFile, resources.GetString("btnFile.ToolTip"));
			this.btnFile.Visible = ((bool)(resources.GetObject("btnFile.Visible")));
			this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
			// 
			// lblTrack
			// 
			this.lblTrack.AccessibleDescription = resources.GetString("lblTrack.AccessibleDescription");
			this.lblTrack.AccessibleName = resources.GetString("lblTrack.AccessibleName");
			this.lblTrack.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblTrack.Anchor")));
			this.lblTrack.AutoSize = ((bool)(resources.GetObject("lblTrack.AutoSize")));
			this.lblTrack.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblTrack.Dock")));
			this.lblTrack.Enabled = ((bool)(resources.GetObject("lblTrack.Enabled")));
			this.lblTrack.Font = ((System.Drawing.Font)(resources.GetObject("lblTrack.Font")));
			this.lblTrack.Image = ((System.Drawing.Image)(resources.GetObject("lblTrack.Image")));
			this.lblTrack.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrack.ImageAlign")));
			this.lblTrack.ImageIndex = ((int)(resources.GetObject("lblTrack.ImageIndex")));
			this.lblTrack.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblTrack.ImeMode")));
			this.lblTrack.Location = ((System.Drawing.Point)(resources.GetObject("lblTrack.Location")));
			this.lblTrack.Name = "lblTrack";
			this.lblTrack.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblTrack.RightToLeft")));
			this.lblTrack.Size = ((System.Drawing.Size)(resources.GetObject("lblTrack.Size")));
			this.lblTrack.TabIndex = ((int)(resources.GetObject("lblTrack.TabIndex")));
			this.lblTrack.Text = resources.GetString("lblTrack.Text");
			this.lblTrack.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblTrack.TextAlign")));
			this.toolTip.SetToolTip(this.lblTrack, resources.GetString("lblTrack.ToolTip"));
			this.lblTrack.Visible = ((bool)(resources.GetObject("lblTrack.Visible")));
			// 
			// lvPoint
			// 
			this.lvPoint.AccessibleDescription = resources.GetString("lvPoint.AccessibleDescription");
			this.lvPoint.AccessibleName = resources.GetString("lvPoint.AccessibleName");
			this.lvPoint.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("lvPoint.Alignment")));
			this.lvPoint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lvPoint.Anchor")));
			this.lvPoint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("lvPoint.BackgroundImage")));
			this.lvPoint.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																					  this.chSegment,
																					  this.chTime,
																					  this.chLat,
																					  this.chLon,
																					  this.chHeight,
																					  this.chDist,
																					  this.chSpeed,
																					  this.chSpeedProgress,
																					  this.chDirection});
			this.lvPoint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lvPoint.Dock")));
			this.lvPoint.Enabled = ((bool)(resources.GetObject("lvPoint.Enabled")));
			this.lvPoint.Font = ((System.Drawing.Font)(resources.GetObject("lvPoint.Font")));
			this.lvPoint.FullRowSelect = true;
			this.lvPoint.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.lvPoint.HideSelection = false;
			this.lvPoint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lvPoint.ImeMode")));
			this.lvPoint.LabelWrap = ((bool)(resources.GetObject("lvPoint.LabelWrap")));
			this.lvPoint.Location = ((System.Drawing.Point)(resources.GetObject("lvPoint.Location")));
			this.lvPoint.Name = "lvPoint";
			this.lvPoint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lvPoint.RightToLeft")));
			this.lvPoint.Size = ((System.Drawing.Size)(resources.GetObject("lvPoint.Size")));
			this.lvPoint.TabIndex = ((int)(resources.GetObject("lvPoint.TabIndex")));
			this.lvPoint.Text = resources.GetString("lvPoint.Text");
			this.toolTip.SetToolTip(this.lvPoint, resources.GetString("lvPoint.ToolTip"));
			this.lvPoint.View = System.Windows.Forms.View.Details;
			this.lvPoint.Visible = ((bool)(resources.GetObject("lvPoint.Visible")));
			this.lvPoint.SelectedIndexChanged += new System.EventHandler(this.lvPoint_SelectedIndexChanged);
			// 
			// chSegment
			// 
			this.chSegment.Text = resources.GetString("chSegment.Text");
			this.chSegment.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chSegment.TextAlign")));
			this.chSegment.Width = ((int)(resources.GetObject("chSegment.Width")));
			// 
			// chTime
			// 
			this.chTime.Text = resources.GetString("chTime.Text");
			this.chTime.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chTime.TextAlign")));
			this.chTime.Width = ((int)(resources.GetObject("chTime.Width")));
			// 
			// chLat
			// 
			this.chLat.Text = resources.GetString("chLat.Text");
			this.chLat.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chLat.TextAlign")));
			this.chLat.Width = ((int)(resources.GetObject("chLat.Width")));
			// 
			// chLon
			// 
			this.chLon.Text = resources.GetString("chLon.Text");
			this.chLon.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chLon.TextAlign")));
			this.chLon.Width = ((int)(resources.GetObject("chLon.Width")));
			// 
			// chHeight
			// 
			this.chHeight.Text = resources.GetString("chHeight.Text");
			this.chHeight.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chHeight.TextAlign")));
			this.chHeight.Width = ((int)(resources.GetObject("chHeight.Width")));
			// 
			// chDist
			// 
			this.chDist.Text = resources.GetString("chDist.Text");
			this.chDist.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chDist.TextAlign")));
			this.chDist.Width = ((int)(resources.GetObject("chDist.Width")));
			// 
			// chSpeed
			// 
			this.chSpeed.Text = resources.GetString("chSpeed.Text");
			this.chSpeed.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chSpeed.TextAlign")));
			this.chSpeed.Width = ((int)(resources.GetObject("chSpeed.Width")));
			// 
			// chSpeedProgress
			// 
			this.chSpeedProgress.Text = resources.GetString("chSpeedProgress.Text");
			this.chSpeedProgress.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chSpeedProgress.TextAlign")));
			this.chSpeedProgress.Width = ((int)(resources.GetObject("chSpeedProgress.Width")));
			// 
			// chDirection
			// 
			this.chDirection.Text = resources.GetString("chDirection.Text");
			this.chDirection.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("chDirection.TextAlign")));
			this.chDirection.Width = ((int)(resources.GetObject("chDirection.Width")));
			// 
			// btnCalc
			// 
			this.btnCalc.AccessibleDescription = resources.GetString("btnCalc.AccessibleDescription");
			this.btnCalc.AccessibleName = resources.GetString("btnCalc.AccessibleName");
			this.btnCalc.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCalc.Anchor")));
			this.btnCalc.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCalc.BackgroundImage")));
			this.btnCalc.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCalc.Dock")));
			this.btnCalc.Enabled = ((bool)(resources.GetObject("btnCalc.Enabled")));
			this.btnCalc.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCalc.FlatStyle")));
			this.btnCalc.Font = ((System.Drawing.Font)(resources.GetObject("btnCalc.Font")));
			this.btnCalc.Image = ((System.Drawing.Image)(resources.GetObject("btnCalc.Image")));
			this.btnCalc.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCalc.ImageAlign")));
			this.btnCalc.ImageIndex = ((int)(resources.GetObject("btnCalc.ImageIndex")));
			this.btnCalc.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCalc.ImeMode")));
			this.btnCalc.Location = ((System.Drawing.Point)(resources.GetObject("btnCalc.Location")));
			this.btnCalc.Name = "btnCalc";
			this.btnCalc.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCalc.RightToLeft")));
			this.btnCalc.Size = ((System.Drawing.Size)(resources.GetObject("btnCalc.Size")));
			this.btnCalc.TabIndex = ((int)(resources.GetObject("btnCalc.TabIndex")));
			this.btnCalc.Text = resources.GetString("btnCalc.Text");
			this.btnCalc.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCalc.TextAlign")));
			this.toolTip.SetToolTip(this.btnCalc, resources.GetString("btnCalc.ToolTip"));
			this.btnCalc.Visible = ((bool)(resources.GetObject("btnCalc.Visible")));
			this.btnCalc.Click += new System.EventHandler(this.btnCalc_Click);
			// 
			// btnSpeed
			// 
			this.btnSpeed.AccessibleDescription = resources.GetString("btnSpeed.AccessibleDescription");
			this.btnSpeed.AccessibleName = resources.GetString("btnSpeed.AccessibleName");
			this.btnSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSpeed.Anchor")));
			this.btnSpeed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSpeed.BackgroundImage")));
			this.btnSpeed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSpeed.Dock")));
			this.btnSpeed.Enabled = ((bool)(resources.GetObject("btnSpeed.Enabled")));
			this.btnSpeed.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSpeed.FlatStyle")));
			this.btnSpeed.Font = ((System.Drawing.Font)(resources.GetObject("btnSpeed.Font")));
			this.btnSpeed.Image = ((System.Drawing.Image)(resources.GetObject("btnSpeed.Image")));
			this.btnSpeed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSpeed.ImageAlign")));
			this.btnSpeed.ImageIndex = ((int)(resources.GetObject("btnSpeed.ImageIndex")));
			this.btnSpeed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSpeed.ImeMode")));
			this.btnSpeed.Location = ((System.Drawing.Point)(resources.GetObject("btnSpeed.Location")));
			this.btnSpeed.Name = "btnSpeed";
			this.btnSpeed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSpeed.RightToLeft")));
			this.btnSpeed.Size = ((System.Drawing.Size)(resources.GetObject("btnSpeed.Size")));
			this.btnSpeed.TabIndex = ((int)(resources.GetObject("btnSpeed.TabIndex")));
			this.btnSpeed.Text = resources.GetString("btnSpeed.Text");
			this.btnSpeed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSpeed.TextAlign")));
			this.toolTip.SetToolTip(this.btnSpeed, resources.GetString("btnSpeed.ToolTip"));
			this.btnSpeed.Visible = ((bool)(resources.GetObject("btnSpeed.Visible")));
			this.btnSpeed.Click += new System.EventHandler(this.btnSpeed_Click);
			// 
			// btnOpt
			// 
			this.btnOpt.AccessibleDescription = resources.GetString("btnOpt.AccessibleDescription");
			this.btnOpt.AccessibleName = resources.GetString("btnOpt.AccessibleName");
			this.btnOpt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnOpt.Anchor")));
			this.btnOpt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnOpt.BackgroundImage")));
			this.btnOpt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnOpt.Dock")));
			this.btnOpt.Enabled = ((bool)(resources.GetObject("btnOpt.Enabled")));
			this.btnOpt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnOpt.FlatStyle")));
			this.btnOpt.Font = ((System.Drawing.Font)(resources.GetObject("btnOpt.Font")));
			this.btnOpt.Image = ((System.Drawing.Image)(resources.GetObject("btnOpt.Image")));
			this.btnOpt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOpt.ImageAlign")));
			this.btnOpt.ImageIndex = ((int)(resources.GetObject("btnOpt.ImageIndex")));
			this.btnOpt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnOpt.ImeMode")));
			this.btnOpt.Location = ((System.Drawing.Point)(resources.GetObject("btnOpt.Location")));
			this.btnOpt.Name = "btnOpt";
			this.btnOpt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnOpt.RightToLeft")));
			this.btnOpt.Size = ((System.Drawing.Size)(resources.GetObject("btnOpt.Size")));
			this.btnOpt.TabIndex = ((int)(resources.GetObject("btnOpt.TabIndex")));
			this.btnOpt.Text = resources.GetString("btnOpt.Text");
			this.btnOpt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnOpt.TextAlign")));
			this.toolTip.SetToolTip(this.btnOpt, resources.GetString("btnOpt.ToolTip"));
			this.btnOpt.Visible = ((bool)(resources.GetObject("btnOpt.Visible")));
			this.btnOpt.Click += new System.EventHandler(this.btnOpt_Click);
			// 
			// btnSave
			// 
			this.btnSave.AccessibleDescription = resources.GetString("btnSave.AccessibleDescription");
			this.btnSave.AccessibleName = resources.GetString("btnSave.AccessibleName");
			this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnSave.Anchor")));
			this.btnSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnSave.BackgroundImage")));
			this.btnSave.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnSave.Dock")));
			this.btnSave.Enabled = ((bool)(resources.GetObject("btnSave.Enabled")));
			this.btnSave.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnSave.FlatStyle")));
			this.btnSave.Font = ((System.Drawing.Font)(resources.GetObject("btnSave.Font")));
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSave.ImageAlign")));
			this.btnSave.ImageIndex = ((int)(resources.GetObject("btnSave.ImageIndex")));
			this.btnSave.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnSave.ImeMode")));
			this.btnSave.Location = ((System.Drawing.Point)(resources.GetObject("btnSave.Location")));
			this.btnSave.Name = "btnSave";
			this.btnSave.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnSave.RightToLeft")));
			this.btnSave.Size = ((System.Drawing.Size)(resources.GetObject("btnSave.Size")));
			this.btnSave.TabIndex = ((int)(resources.GetObject("btnSave.TabIndex")));
			this.btnSave.Text = resources.GetString("btnSave.Text");
			this.btnSave.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnSave.TextAlign")));
			this.toolTip.SetToolTip(this.btnSave, resources.GetString("btnSave.ToolTip"));
			this.btnSave.Visible = ((bool)(resources.GetObject("btnSave.Visible")));
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// chkMap
			// 
			this.chkMap.AccessibleDescription = resources.GetString("chkMap.AccessibleDescription");
			this.chkMap.AccessibleName = resources.GetString("chkMap.AccessibleName");
			this.chkMap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkMap.Anchor")));
			this.chkMap.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkMap.Appearance")));
			this.chkMap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkMap.BackgroundImage")));
			this.chkMap.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMap.CheckAlign")));
			this.chkMap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkMap.Dock")));
			this.chkMap.Enabled = ((bool)(resources.GetObject("chkMap.Enabled")));
			this.chkMap.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkMap.FlatStyle")));
			this.chkMap.Font = ((System.Drawing.Font)(resources.GetObject("chkMap.Font")));
			this.chkMap.Image = ((System.Drawing.Image)(resources.GetObject("chkMap.Image")));
			this.chkMap.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMap.ImageAlign")));
			this.chkMap.ImageIndex = ((int)(resources.GetObject("chkMap.ImageIndex")));
			this.chkMap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkMap.ImeMode")));
			this.chkMap.Location = ((System.Drawing.Point)(resources.GetObject("chkMap.Location")));
			this.chkMap.Name = "chkMap";
			this.chkMap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkMap.RightToLeft")));
			this.chkMap.Size = ((System.Drawing.Size)(resources.GetObject("chkMap.Size")));
			this.chkMap.TabIndex = ((int)(resources.GetObject("chkMap.TabIndex")));
			this.chkMap.Text = resources.GetString("chkMap.Text");
			this.chkMap.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMap.TextAlign")));
			this.toolTip.SetToolTip(this.chkMap, resources.GetString("chkMap.ToolTip"));
			this.chkMap.Visible = ((bool)(resources.GetObject("chkMap.Visible")));
			this.chkMap.CheckedChanged += new System.EventHandler(this.chkMap_CheckedChanged);
			// 
			// statusBar
			// 
			this.statusBar.AccessibleDescription = resources.GetString("statusBar.AccessibleDescription");
			this.statusBar.AccessibleName = resources.GetString("statusBar.AccessibleName");
			this.statusBar.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("statusBar.Anchor")));
			this.statusBar.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("statusBar.BackgroundImage")));
			this.statusBar.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("statusBar.Dock")));
			this.statusBar.Enabled = ((bool)(resources.GetObject("statusBar.Enabled")));
			this.statusBar.Font = ((System.Drawing.Font)(resources.GetObject("statusBar.Font")));
			this.statusBar.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("statusBar.ImeMode")));
			this.statusBar.Location = ((System.Drawing.Point)(resources.GetObject("statusBar.Location")));
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
																						 this.sbPanelProgress,
																						 this.sbPanelTrip,
																						 this.sbPanelSelection});
			this.statusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBar.RightToLeft")));
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = ((System.Drawing.Size)(resources.GetObject("statusBar.Size")));
			this.statusBar.SizingGrip = false;
			this.statusBar.TabIndex = ((int)(resources.GetObject("statusBar.TabIndex")));
			this.statusBar.Text = resources.GetString("statusBar.Text");
			this.toolTip.SetToolTip(this.statusBar, resources.GetString("statusBar.ToolTip"));
			this.statusBar.Visible = ((bool)(resources.GetObject("statusBar.Visible")));
			// 
			// sbPanelProgress
			// 
			this.sbPanelProgress.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbPanelProgress.Alignment")));
			this.sbPanelProgress.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.sbPanelProgress.Icon = ((System.Drawing.Icon)(resources.GetObject("sbPanelProgress.Icon")));
			this.sbPanelProgress.MinWidth = ((int)(resources.GetObject("sbPanelProgress.MinWidth")));
			this.sbPanelProgress.Style = System.Windows.Forms.StatusBarPanelStyle.OwnerDraw;
			this.sbPanelProgress.Text = resources.GetString("sbPanelProgress.Text");
			this.sbPanelProgress.ToolTipText = resources.GetString("sbPanelProgress.ToolTipText");
			this.sbPanelProgress.Width = ((int)(resources.GetObject("sbPanelProgress.Width")));
			// 
			// sbPanelTrip
			// 
			this.sbPanelTrip.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbPanelTrip.Alignment")));
			this.sbPanelTrip.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.sbPanelTrip.Icon = ((System.Drawing.Icon)(resources.GetObject("sbPanelTrip.Icon")));
			this.sbPanelTrip.MinWidth = ((int)(resources.GetObject("sbPanelTrip.MinWidth")));
			this.sbPanelTrip.Text = resources.GetString("sbPanelTrip.Text");
			this.sbPanelTrip.ToolTipText = resources.GetString("sbPanelTrip.ToolTipText");
			this.sbPanelTrip.Width = ((int)(resources.GetObject("sbPanelTrip.Width")));
			// 
			// sbPanelSelection
			// 
			this.sbPanelSelection.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbPanelSelection.Alignment")));
			this.sbPanelSelection.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.sbPanelSelection.Icon = ((System.Drawing.Icon)(resources.GetObject("sbPanelSelection.Icon")));
			this.sbPanelSelection.MinWidth = ((int)(resources.GetObject("sbPanelSelection.MinWidth")));
			this.sbPanelSelection.Text = resources.GetString("sbPanelSelection.Text");
			this.sbPanelSelection.ToolTipText = resources.GetString("sbPanelSelection.ToolTipText");
			this.sbPanelSelection.Width = ((int)(resources.GetObject("sbPanelSelection.Width")));
			// 
			// btnPrint
			// 
			this.btnPrint.AccessibleDescription = resources.GetString("btnPrint.AccessibleDescription");
			this.btnPrint.AccessibleName = resources.GetString("btnPrint.AccessibleName");
			this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnPrint.Anchor")));
			this.btnPrint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPrint.BackgroundImage")));
			this.btnPrint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnPrint.Dock")));
			this.btnPrint.Enabled = ((bool)(resources.GetObject("btnPrint.Enabled")));
			this.btnPrint.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnPrint.FlatStyle")));
			this.btnPrint.Font = ((System.Drawing.Font)(resources.GetObject("btnPrint.Font")));
			this.btnPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrint.Image")));
			this.btnPrint.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPrint.ImageAlign")));
			this.btnPrint.ImageIndex = ((int)(resources.GetObject("btnPrint.ImageIndex")));
			this.btnPrint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnPrint.ImeMode")));
			this.btnPrint.Location = ((System.Drawing.Point)(resources.GetObject("btnPrint.Location")));
			this.btnPrint.Name = "btnPrint";
			this.btnPrint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnPrint.RightToLeft")));
			this.btnPrint.Size = ((System.Drawing.Size)(resources.GetObject("btnPrint.Size")));
			this.btnPrint.TabIndex = ((int)(resources.GetObject("btnPrint.TabIndex")));
			this.btnPrint.Text = resources.GetString("btnPrint.Text");
			this.btnPrint.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPrint.TextAlign")));
			this.toolTip.SetToolTip(this.btnPrint, resources.GetString("btnPrint.ToolTip"));
			this.btnPrint.Visible = ((bool)(resources.GetObject("btnPrint.Visible")));
			this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
			// 
			// btnPreview
			// 
			this.btnPreview.AccessibleDescription = resources.GetString("btnPreview.AccessibleDescription");
			this.btnPreview.AccessibleName = resources.GetString("btnPreview.AccessibleName");
			this.btnPreview.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnPreview.Anchor")));
			this.btnPreview.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnPreview.BackgroundImage")));
			this.btnPreview.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnPreview.Dock")));
			this.btnPreview.Enabled = ((bool)(resources.GetObject("btnPreview.Enabled")));
			this.btnPreview.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnPreview.FlatStyle")));
			this.btnPreview.Font = ((System.Drawing.Font)(resources.GetObject("btnPreview.Font")));
			this.btnPreview.Image = ((System.Drawing.Image)(resources.GetObject("btnPreview.Image")));
			this.btnPreview.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPreview.ImageAlign")));
			this.btnPreview.ImageIndex = ((int)(resources.GetObject("btnPreview.ImageIndex")));
			this.btnPreview.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnPreview.ImeMode")));
			this.btnPreview.Location = ((System.Drawing.Point)(resources.GetObject("btnPreview.Location")));
			this.btnPreview.Name = "btnPreview";
			this.btnPreview.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnPreview.RightToLeft")));
			this.btnPreview.Size = ((System.Drawing.Size)(resources.GetObject("btnPreview.Size")));
			this.btnPreview.TabIndex = ((int)(resources.GetObject("btnPreview.TabIndex")));
			this.btnPreview.Text = resources.GetString("btnPreview.Text");
			this.btnPreview.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnPreview.TextAlign")));
			this.toolTip.SetToolTip(this.btnPreview, resources.GetString("btnPreview.ToolTip"));
			this.btnPreview.Visible = ((bool)(resources.GetObject("btnPreview.Visible")));
			this.btnPreview.Click += new System.EventHandler(this.btnPreview_Click);
			// 
			// btnCopy
			// 
			this.btnCopy.AccessibleDescription = resources.GetString("btnCopy.AccessibleDescription");
			this.btnCopy.AccessibleName = resources.GetString("btnCopy.AccessibleName");
			this.btnCopy.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnCopy.Anchor")));
			this.btnCopy.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnCopy.BackgroundImage")));
			this.btnCopy.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnCopy.Dock")));
			this.btnCopy.Enabled = ((bool)(resources.GetObject("btnCopy.Enabled")));
			this.btnCopy.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnCopy.FlatStyle")));
			this.btnCopy.Font = ((System.Drawing.Font)(resources.GetObject("btnCopy.Font")));
			this.btnCopy.Image = ((System.Drawing.Image)(resources.GetObject("btnCopy.Image")));
			this.btnCopy.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCopy.ImageAlign")));
			this.btnCopy.ImageIndex = ((int)(resources.GetObject("btnCopy.ImageIndex")));
			this.btnCopy.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnCopy.ImeMode")));
			this.btnCopy.Location = ((System.Drawing.Point)(resources.GetObject("btnCopy.Location")));
			this.btnCopy.Name = "btnCopy";
			this.btnCopy.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnCopy.RightToLeft")));
			this.btnCopy.Size = ((System.Drawing.Size)(resources.GetObject("btnCopy.Size")));
			this.btnCopy.TabIndex = ((int)(resources.GetObject("btnCopy.TabIndex")));
			this.btnCopy.Text = resources.GetString("btnCopy.Text");
			this.btnCopy.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCopy.TextAlign")));
			this.toolTip.SetToolTip(this.btnCopy, resources.GetString("btnCopy.ToolTip"));
			this.btnCopy.Visible = ((bool)(resources.GetObject("btnCopy.Visible")));
			this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
			// 
			// pictureBoxSaveAsProperties
			// 
			this.pictureBoxSaveAsProperties.AccessibleDescription = resources.GetString("pictureBoxSaveAsProperties.AccessibleDescription");
			this.pictureBoxSaveAsProperties.AccessibleName = resources.GetString("pictureBoxSaveAsProperties.AccessibleName");
			this.pictureBoxSaveAsProperties.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBoxSaveAsProperties.Anchor")));
			this.pictureBoxSaveAsProperties.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxSaveAsProperties.BackgroundImage")));
			this.pictureBoxSaveAsProperties.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBoxSaveAsProperties.Dock")));
			this.pictureBoxSaveAsProperties.Enabled = ((bool)(resources.GetObject("pictureBoxSaveAsProperties.Enabled")));
			this.pictureBoxSaveAsProperties.Font = ((System.Drawing.Font)(resources.GetObject("pictureBoxSaveAsProperties.Font")));
			this.pictureBoxSaveAsProperties.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxSaveAsProperties.Image")));
			this.pictureBoxSaveAsProperties.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBoxSaveAsProperties.ImeMode")));
			this.pictureBoxSaveAsProperties.Location = ((System.Drawing.Point)(resources.GetObject("pictureBoxSaveAsProperties.Location")));
			this.pictureBoxSaveAsProperties.Name = "pictureBoxSaveAsProperties";
			this.pictureBoxSaveAsProperties.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBoxSaveAsProperties.RightToLeft")));
			this.pictureBoxSaveAsProperties.Size = ((System.Drawing.Size)(resources.GetObject("pictureBoxSaveAsProperties.Size")));
			this.pictureBoxSaveAsProperties.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBoxSaveAsProperties.SizeMode")));
			this.pictureBoxSaveAsProperties.TabIndex = ((int)(resources.GetObject("pictureBoxSaveAsProperties.TabIndex")));
			this.pictureBoxSaveAsProperties.TabStop = false;
			this.pictureBoxSaveAsProperties.Text = resources.GetString("pictureBoxSaveAsProperties.Text");
			this.toolTip.SetToolTip(this.pictureBoxSaveAsProperties, resources.GetString("pictureBoxSaveAsProperties.ToolTip"));
			this.pictureBoxSaveAsProperties.Visible = ((bool)(resources.GetObject("pictureBoxSaveAsProperties.Visible")));
			// 
			// chkProfile
			// 
			this.chkProfile.AccessibleDescription = resources.GetString("chkProfile.AccessibleDescription");
			this.chkProfile.AccessibleName = resources.GetString("chkProfile.AccessibleName");
			this.chkProfile.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkProfile.Anchor")));
			this.chkProfile.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkProfile.Appearance")));
			this.chkProfile.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkProfile.BackgroundImage")));
			this.chkProfile.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkProfile.CheckAlign")));
			this.chkProfile.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkProfile.Dock")));
			this.chkProfile.Enabled = ((bool)(resources.GetObject("chkProfile.Enabled")));
			this.chkProfile.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkProfile.FlatStyle")));
			this.chkProfile.Font = ((System.Drawing.Font)(resources.GetObject("chkProfile.Font")));
			this.chkProfile.Image = ((System.Drawing.Image)(resources.GetObject("chkProfile.Image")));
			this.chkProfile.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkProfile.ImageAlign")));
			this.chkProfile.ImageIndex = ((int)(resources.GetObject("chkProfile.ImageIndex")));
			this.chkProfile.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkProfile.ImeMode")));
			this.chkProfile.Location = ((System.Drawing.Point)(resources.GetObject("chkProfile.Location")));
			this.chkProfile.Name = "chkProfile";
			this.chkProfile.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkProfile.RightToLeft")));
			this.chkProfile.Size = ((System.Drawing.Size)(resources.GetObject("chkProfile.Size")));
			this.chkProfile.TabIndex = ((int)(resources.GetObject("chkProfile.TabIndex")));
			this.chkProfile.Text = resources.GetString("chkProfile.Text");
			this.chkProfile.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkProfile.TextAlign")));
			this.toolTip.SetToolTip(this.chkProfile, resources.GetString("chkProfile.ToolTip"));
			this.chkProfile.Visible = ((bool)(resources.GetObject("chkProfile.Visible")));
			this.chkProfile.CheckedChanged += new System.EventHandler(this.chkProfile_CheckedChanged);
			// 
			// datePicker1
			// 
			this.datePicker1.AccessibleDescription = resources.GetString("datePicker1.AccessibleDescription");
			this.datePicker1.AccessibleName = resources.GetString("datePicker1.AccessibleName");
			this.datePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("datePicker1.Anchor")));
			this.datePicker1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("datePicker1.BackgroundImage")));
			this.datePicker1.CalendarFont = ((System.Drawing.Font)(resources.GetObject("datePicker1.CalendarFont")));
			this.datePicker1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("datePicker1.Dock")));
			this.datePicker1.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("datePicker1.DropDownAlign")));
			this.datePicker1.Enabled = ((bool)(resources.GetObject("datePicker1.Enabled")));
			this.datePicker1.Font = ((System.Drawing.Font)(resources.GetObject("datePicker1.Font")));
			this.datePicker1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("datePicker1.ImeMode")));
			this.datePicker1.Location = ((System.Drawing.Point)(resources.GetObject("datePicker1.Location")));
			this.datePicker1.Name = "datePicker1";
			this.datePicker1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("datePicker1.RightToLeft")));
			this.datePicker1.Size = ((System.Drawing.Size)(resources.GetObject("datePicker1.Size")));
			this.datePicker1.TabIndex = ((int)(resources.GetObject("datePicker1.TabIndex")));
			this.toolTip.SetToolTip(this.datePicker1, resources.GetString("datePicker1.ToolTip"));
			this.datePicker1.Visible = ((bool)(resources.GetObject("datePicker1.Visible")));
			this.datePicker1.ValueChanged += new System.EventHandler(this.dateFilter_ValueChanged);
			// 
			// datePicker2
			// 
			this.datePicker2.AccessibleDescription = resources.GetString("datePicker2.AccessibleDescription");
			this.datePicker2.AccessibleName = resources.GetString("datePicker2.AccessibleName");
			this.datePicker2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("datePicker2.Anchor")));
			this.datePicker2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("datePicker2.BackgroundImage")));
			this.datePicker2.CalendarFont = ((System.Drawing.Font)(resources.GetObject("datePicker2.CalendarFont")));
			this.datePicker2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("datePicker2.Dock")));
			this.datePicker2.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("datePicker2.DropDownAlign")));
			this.datePicker2.Enabled = ((bool)(resources.GetObject("datePicker2.Enabled")));
			this.datePicker2.Font = ((System.Drawing.Font)(resources.GetObject("datePicker2.Font")));
			this.datePicker2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("datePicker2.ImeMode")));
			this.datePicker2.Location = ((System.Drawing.Point)(resources.GetObject("datePicker2.Location")));
			this.datePicker2.Name = "datePicker2";
			this.datePicker2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("datePicker2.RightToLeft")));
			this.datePicker2.Size = ((System.Drawing.Size)(resources.GetObject("datePicker2.Size")));
			this.datePicker2.TabIndex = ((int)(resources.GetObject("datePicker2.TabIndex")));
			this.toolTip.SetToolTip(this.datePicker2, resources.GetString("datePicker2.ToolTip"));
			this.datePicker2.Visible = ((bool)(resources.GetObject("datePicker2.Visible")));
			this.datePicker2.ValueChanged += new System.EventHandler(this.dateFilter_ValueChanged);
			// 
			// timePicker1
			// 
			this.timePicker1.AccessibleDescription = resources.GetString("timePicker1.AccessibleDescription");
			this.timePicker1.AccessibleName = resources.GetString("timePicker1.AccessibleName");
			this.timePicker1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("timePicker1.Anchor")));
			this.timePicker1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("timePicker1.BackgroundImage")));
			this.timePicker1.CalendarFont = ((System.Drawing.Font)(resources.GetObject("timePicker1.CalendarFont")));
			this.timePicker1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("timePicker1.Dock")));
			this.timePicker1.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("timePicker1.DropDownAlign")));
			this.timePicker1.Enabled = ((bool)(resources.GetObject("timePicker1.Enabled")));
			this.timePicker1.Font = ((System.Drawing.Font)(resources.GetObject("timePicker1.Font")));
			this.timePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.timePicker1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("timePicker1.ImeMode")));
			this.timePicker1.Location = ((System.Drawing.Point)(resources.GetObject("timePicker1.Location")));
			this.timePicker1.Name = "timePicker1";
			this.timePicker1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("timePicker1.RightToLeft")));
			this.timePicker1.Size = ((System.Drawing.Size)(resources.GetObject("timePicker1.Size")));
			this.timePicker1.TabIndex = ((int)(resources.GetObject("timePicker1.TabIndex")));
			this.toolTip.SetToolTip(this.timePicker1, resources.GetString("timePicker1.ToolTip"));
			this.timePicker1.Visible = ((bool)(resources.GetObject("timePicker1.Visible")));
			this.timePicker1.ValueChanged += new System.EventHandler(this.dateFilter_ValueChanged);
			// 
			// timePicker2
			// 
			this.timePicker2.AccessibleDescription = resources.GetString("timePicker2.AccessibleDescription");
			this.timePicker2.AccessibleName = resources.GetString("timePicker2.AccessibleName");
			this.timePicker2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("timePicker2.Anchor")));
			this.timePicker2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("timePicker2.BackgroundImage")));
			this.timePicker2.CalendarFont = ((System.Drawing.Font)(resources.GetObject("timePicker2.CalendarFont")));
			this.timePicker2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("timePicker2.Dock")));
			this.timePicker2.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("timePicker2.DropDownAlign")));
			this.timePicker2.Enabled = ((bool)(resources.GetObject("timePicker2.Enabled")));
			this.timePicker2.Font = ((System.Drawing.Font)(resources.GetObject("timePicker2.Font")));
			this.timePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.timePicker2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("timePicker2.ImeMode")));
			this.timePicker2.Location = ((System.Drawing.Point)(resources.GetObject("timePicker2.Location")));
			this.timePicker2.Name = "timePicker2";
			this.timePicker2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("timePicker2.RightToLeft")));
			this.timePicker2.Size = ((System.Drawing.Size)(resources.GetObject("timePicker2.Size")));
			this.timePicker2.TabIndex = ((int)(resources.GetObject("timePicker2.TabIndex")));
			this.toolTip.SetToolTip(this.timePicker2, resources.GetString("timePicker2.ToolTip"));
			this.timePicker2.Visible = ((bool)(resources.GetObject("timePicker2.Visible")));
			this.timePicker2.ValueChanged += new System.EventHandler(this.dateFilter_ValueChanged);
			// 
			// btnHelp
			// 
			this.btnHelp.AccessibleDescription = resources.GetString("btnHelp.AccessibleDescription");
			this.btnHelp.AccessibleName = resources.GetString("btnHelp.AccessibleName");
			this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnHelp.Anchor")));
			this.btnHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnHelp.BackgroundImage")));
			this.btnHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnHelp.Dock")));
			this.btnHelp.Enabled = ((bool)(resources.GetObject("btnHelp.Enabled")));
			this.btnHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnHelp.FlatStyle")));
			this.btnHelp.Font = ((System.Drawing.Font)(resources.GetObject("btnHelp.Font")));
			this.btnHelp.Image = ((System.Drawing.Image)(resources.GetObject("btnHelp.Image")));
			this.btnHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnHelp.ImageAlign")));
			this.btnHelp.ImageIndex = ((int)(resources.GetObject("btnHelp.ImageIndex")));
			this.btnHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnHelp.ImeMode")));
			this.btnHelp.Location = ((System.Drawing.Point)(resources.GetObject("btnHelp.Location")));
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnHelp.RightToLeft")));
			this.btnHelp.Size = ((System.Drawing.Size)(resources.GetObject("btnHelp.Size")));
			this.btnHelp.TabIndex = ((int)(resources.GetObject("btnHelp.TabIndex")));
			this.btnHelp.Text = resources.GetString("btnHelp.Text");
			this.btnHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnHelp.TextAlign")));
			this.toolTip.SetToolTip(this.btnHelp, resources.GetString("btnHelp.ToolTip"));
			this.btnHelp.Visible = ((bool)(resources.GetObject("btnHelp.Visible")));
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// btnInfo
			// 
			this.btnInfo.AccessibleDescription = resources.GetString("btnInfo.AccessibleDescription");
			this.btnInfo.AccessibleName = resources.GetString("btnInfo.AccessibleName");
			this.btnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnInfo.Anchor")));
			this.btnInfo.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnInfo.BackgroundImage")));
			this.btnInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnInfo.Dock")));
			this.btnInfo.Enabled = ((bool)(resources.GetObject("btnInfo.Enabled")));
			this.btnInfo.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnInfo.FlatStyle")));
			this.btnInfo.Font = ((System.Drawing.Font)(resources.GetObject("btnInfo.Font")));
			this.btnInfo.Image = ((System.Drawing.Image)(resources.GetObject("btnInfo.Image")));
			this.btnInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnInfo.ImageAlign")));
			this.btnInfo.ImageIndex = ((int)(resources.GetObject("btnInfo.ImageIndex")));
			this.btnInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnInfo.ImeMode")));
			this.btnInfo.Location = ((System.Drawing.Point)(resources.GetObject("btnInfo.Location")));
			this.btnInfo.Name = "btnInfo";
			this.btnInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnInfo.RightToLeft")));
			this.btnInfo.Size = ((System.Drawing.Size)(resources.GetObject("btnInfo.Size")));
			this.btnInfo.TabIndex = ((int)(resources.GetObject("btnInfo.TabIndex")));
			this.btnInfo.Text = resources.GetString("btnInfo.Text");
			this.btnInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnInfo.TextAlign")));
			this.toolTip.SetToolTip(this.btnInfo, resources.GetString("btnInfo.ToolTip"));
			this.btnInfo.Visible = ((bool)(resources.GetObject("btnInfo.Visible")));
			this.btnInfo.Click += new System.EventHandler(this.btnInfo_Click);
			// 
			// btnRefresh
			// 
			this.btnRefresh.AccessibleDescription = resources.GetString("btnRefresh.AccessibleDescription");
			this.btnRefresh.AccessibleName = resources.GetString("btnRefresh.AccessibleName");
			this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnRefresh.Anchor")));
			this.btnRefresh.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnRefresh.BackgroundImage")));
			this.btnRefresh.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnRefresh.Dock")));
			this.btnRefresh.Enabled = ((bool)(resources.GetObject("btnRefresh.Enabled")));
			this.btnRefresh.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnRefresh.FlatStyle")));
			this.btnRefresh.Font = ((System.Drawing.Font)(resources.GetObject("btnRefresh.Font")));
			this.btnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("btnRefresh.Image")));
			this.btnRefresh.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRefresh.ImageAlign")));
			this.btnRefresh.ImageIndex = ((int)(resources.GetObject("btnRefresh.ImageIndex")));
			this.btnRefresh.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnRefresh.ImeMode")));
			this.btnRefresh.Location = ((System.Drawing.Point)(resources.GetObject("btnRefresh.Location")));
			this.btnRefresh.Name = "btnRefresh";
			this.btnRefresh.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnRefresh.RightToLeft")));
			this.btnRefresh.Size = ((System.Drawing.Size)(resources.GetObject("btnRefresh.Size")));
			this.btnRefresh.TabIndex = ((int)(resources.GetObject("btnRefresh.TabIndex")));
			this.btnRefresh.Text = resources.GetString("btnRefresh.Text");
			this.btnRefresh.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnRefresh.TextAlign")));
			this.toolTip.SetToolTip(this.btnRefresh, resources.GetString("btnRefresh.ToolTip"));
			this.btnRefresh.Visible = ((bool)(resources.GetObject("btnRefresh.Visible")));
			this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
			// 
			// btnDeletePt
			// 
			this.btnDeletePt.AccessibleDescription = resources.GetString("btnDeletePt.AccessibleDescription");
			this.btnDeletePt.AccessibleName = resources.GetString("btnDeletePt.AccessibleName");
			this.btnDeletePt.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnDeletePt.Anchor")));
			this.btnDeletePt.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnDeletePt.BackgroundImage")));
			this.btnDeletePt.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnDeletePt.Dock")));
			this.btnDeletePt.Enabled = ((bool)(resources.GetObject("btnDeletePt.Enabled")));
			this.btnDeletePt.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnDeletePt.FlatStyle")));
			this.btnDeletePt.Font = ((System.Drawing.Font)(resources.GetObject("btnDeletePt.Font")));
			this.btnDeletePt.Image = ((System.Drawing.Image)(resources.GetObject("btnDeletePt.Image")));
			this.btnDeletePt.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeletePt.ImageAlign")));
			this.btnDeletePt.ImageIndex = ((int)(resources.GetObject("btnDeletePt.ImageIndex")));
			this.btnDeletePt.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnDeletePt.ImeMode")));
			this.btnDeletePt.Location = ((System.Drawing.Point)(resources.GetObject("btnDeletePt.Location")));
			this.btnDeletePt.Name = "btnDeletePt";
			this.btnDeletePt.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnDeletePt.RightToLeft")));
			this.btnDeletePt.Size = ((System.Drawing.Size)(resources.GetObject("btnDeletePt.Size")));
			this.btnDeletePt.TabIndex = ((int)(resources.GetObject("btnDeletePt.TabIndex")));
			this.btnDeletePt.Text = resources.GetString("btnDeletePt.Text");
			this.btnDeletePt.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnDeletePt.TextAlign")));
			this.toolTip.SetToolTip(this.btnDeletePt, resources.GetString("btnDeletePt.ToolTip"));
			this.btnDeletePt.Visible = ((bool)(resources.GetObject("btnDeletePt.Visible")));
			this.btnDeletePt.Click += new System.EventHandler(this.btnDeletePt_Click);
			// 
			// cbFiles
			// 
			this.cbFiles.AccessibleDescription = resources.GetString("cbFiles.AccessibleDescription");
			this.cbFiles.AccessibleName = resources.GetString("cbFiles.AccessibleName");
			this.cbFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("cbFiles.Anchor")));
			this.cbFiles.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cbFiles.BackgroundImage")));
			this.cbFiles.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("cbFiles.Dock")));
			this.cbFiles.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbFiles.Enabled = ((bool)(resources.GetObject("cbFiles.Enabled")));
			this.cbFiles.Font = ((System.Drawing.Font)(resources.GetObject("cbFiles.Font")));
			this.cbFiles.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("cbFiles.ImeMode")));
			this.cbFiles.IntegralHeight = ((bool)(resources.GetObject("cbFiles.IntegralHeight")));
			this.cbFiles.ItemHeight = ((int)(resources.GetObject("cbFiles.ItemHeight")));
			this.cbFiles.Location = ((System.Drawing.Point)(resources.GetObject("cbFiles.Location")));
			this.cbFiles.MaxDropDownItems = ((int)(resources.GetObject("cbFiles.MaxDropDownItems")));
			this.cbFiles.MaxLength = ((int)(resources.GetObject("cbFiles.MaxLength")));
			this.cbFiles.Name = "cbFiles";
			this.cbFiles.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("cbFiles.RightToLeft")));
			this.cbFiles.Size = ((System.Drawing.Size)(resources.GetObject("cbFiles.Size")));
			this.cbFiles.TabIndex = ((int)(resources.GetObject("cbFiles.TabIndex")));
			this.cbFiles.Text = resources.GetString("cbFiles.Text");
			this.toolTip.SetToolTip(this.cbFiles, resources.GetString("cbFiles.ToolTip"));
			this.cbFiles.Visible = ((bool)(resources.GetObject("cbFiles.Visible")));
			this.cbFiles.SelectedIndexChanged += new System.EventHandler(this.cbFiles_SelectedIndexChanged);
			// 
			// btnGoogle
			// 
			this.btnGoogle.AccessibleDescription = resources.GetString("btnGoogle.AccessibleDescription");
			this.btnGoogle.AccessibleName = resources.GetString("btnGoogle.AccessibleName");
			this.btnGoogle.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnGoogle.Anchor")));
			this.btnGoogle.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnGoogle.BackgroundImage")));
			this.btnGoogle.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnGoogle.Dock")));
			this.btnGoogle.Enabled = ((bool)(resources.GetObject("btnGoogle.Enabled")));
			this.btnGoogle.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnGoogle.FlatStyle")));
			this.btnGoogle.Font = ((System.Drawing.Font)(resources.GetObject("btnGoogle.Font")));
			this.btnGoogle.Image = ((System.Drawing.Image)(resources.GetObject("btnGoogle.Image")));
			this.btnGoogle.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGoogle.ImageAlign")));
			this.btnGoogle.ImageIndex = ((int)(resources.GetObject("btnGoogle.ImageIndex")));
			this.btnGoogle.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnGoogle.ImeMode")));
			this.btnGoogle.Location = ((System.Drawing.Point)(resources.GetObject("btnGoogle.Location")));
			this.btnGoogle.Name = "btnGoogle";
			this.btnGoogle.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnGoogle.RightToLeft")));
			this.btnGoogle.Size = ((System.Drawing.Size)(resources.GetObject("btnGoogle.Size")));
			this.btnGoogle.TabIndex = ((int)(resources.GetObject("btnGoogle.TabIndex")));
			this.btnGoogle.Text = resources.GetString("btnGoogle.Text");
			this.btnGoogle.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnGoogle.TextAlign")));
			this.toolTip.SetToolTip(this.btnGoogle, resources.GetString("btnGoogle.ToolTip"));
			this.btnGoogle.Visible = ((bool)(resources.GetObject("btnGoogle.Visible")));
			this.btnGoogle.Click += new System.EventHandler(this.btnGoogle_Click);
			// 
			// chkPicture
			// 
			this.chkPicture.AccessibleDescription = resources.GetString("chkPicture.AccessibleDescription");
			this.chkPicture.AccessibleName = resources.GetString("chkPicture.AccessibleName");
			this.chkPicture.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkPicture.Anchor")));
			this.chkPicture.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkPicture.Appearance")));
			this.chkPicture.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkPicture.BackgroundImage")));
			this.chkPicture.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPicture.CheckAlign")));
			this.chkPicture.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkPicture.Dock")));
			this.chkPicture.Enabled = ((bool)(resources.GetObject("chkPicture.Enabled")));
			this.chkPicture.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkPicture.FlatStyle")));
			this.chkPicture.Font = ((System.Drawing.Font)(resources.GetObject("chkPicture.Font")));
			this.chkPicture.Image = ((System.Drawing.Image)(resources.GetObject("chkPicture.Image")));
			this.chkPicture.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPicture.ImageAlign")));
			this.chkPicture.ImageIndex = ((int)(resources.GetObject("chkPicture.ImageIndex")));
			this.chkPicture.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkPicture.ImeMode")));
			this.chkPicture.Location = ((System.Drawing.Point)(resources.GetObject("chkPicture.Location")));
			this.chkPicture.Name = "chkPicture";
			this.chkPicture.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkPicture.RightToLeft")));
			this.chkPicture.Size = ((System.Drawing.Size)(resources.GetObject("chkPicture.Size")));
			this.chkPicture.TabIndex = ((int)(resources.GetObject("chkPicture.TabIndex")));
			this.chkPicture.Text = resources.GetString("chkPicture.Text");
			this.chkPicture.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkPicture.TextAlign")));
			this.toolTip.SetToolTip(this.chkPicture, resources.GetString("chkPicture.ToolTip"));
			this.chkPicture.Visible = ((bool)(resources.GetObject("chkPicture.Visible")));
			this.chkPicture.CheckedChanged += new System.EventHandler(this.chkPicture_CheckedChanged);
			// 
			// mnuMRU
			// 
			this.mnuMRU.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																				   this.menuItem1,
																				   this.menuItem2});
			this.mnuMRU.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mnuMRU.RightToLeft")));
			// 
			// menuItem1
			// 
			this.menuItem1.Enabled = ((bool)(resources.GetObject("menuItem1.Enabled")));
			this.menuItem1.Index = 0;
			this.menuItem1.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem1.Shortcut")));
			this.menuItem1.ShowShortcut = ((bool)(resources.GetObject("menuItem1.ShowShortcut")));
			this.menuItem1.Text = resources.GetString("menuItem1.Text");
			this.menuItem1.Visible = ((bool)(resources.GetObject("menuItem1.Visible")));
			// 
			// menuItem2
			// 
			this.menuItem2.Enabled = ((bool)(resources.GetObject("menuItem2.Enabled")));
			this.menuItem2.Index = 1;
			this.menuItem2.Shortcut = ((System.Windows.Forms.Shortcut)(resources.GetObject("menuItem2.Shortcut")));
			this.menuItem2.ShowShortcut = ((bool)(resources.GetObject("menuItem2.ShowShortcut")));
			this.menuItem2.Text = resources.GetString("menuItem2.Text");
			this.menuItem2.Visible = ((bool)(resources.GetObject("menuItem2.Visible")));
			// 
			// FrmMain
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.chkPicture);
			this.Controls.Add(this.btnGoogle);
			this.Controls.Add(this.cbFiles);
			this.Controls.Add(this.btnDeletePt);
			this.Controls.Add(this.btnRefresh);
			this.Controls.Add(this.btnInfo);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.timePicker2);
			this.Controls.Add(this.timePicker1);
			this.Controls.Add(this.datePicker2);
			this.Controls.Add(this.datePicker1);
			this.Controls.Add(this.chkProfile);
			this.Controls.Add(this.pictureBoxSaveAsProperties);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.btnPreview);
			this.Controls.Add(this.btnPrint);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.chkMap);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnOpt);
			this.Controls.Add(this.btnSpeed);
			this.Controls.Add(this.btnCalc);
			this.Controls.Add(this.lvPoint);
			this.Controls.Add(this.lblTrack);
			this.Controls.Add(this.btnFile);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.cbTracks);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FrmMain";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			((System.ComponentModel.ISupportInitialize)(this.sbPanelProgress)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelTrip)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelSelection)).EndInit();
			this.ResumeLayout(false);
		}

		#region AddDlg
		/// <summary>
		/// Shows the open dialog and returns the chosen path. It returns the passed filename
		/// unchanged on cancel, on a cancelled download or when the file does not exist;
		/// btnFile_Click reads that as nothing new. Filter entries past the third stand for a
		/// device: the download form gets Port = FilterIndex - 3, so entry 4 gives port 1.
		/// </summary>
		private string SelectFile(string filename)
		{
			ResourceManager resManager = new ResourceManager(GetType().Namespace + ".strings", Assembly.GetExecutingAssembly());
			string filter = resManager.GetString("OPENFILE_FILTER");
			string fname = filename;
			Shared.Forms.FileDialog fileDialog = new Shared.Forms.FileDialog(this, false, null, "gpx", "", filter, 1);
			fileDialog.TypeChanged += new Shared.Forms.FileDialog.TypeChangedHandler(this.SelectFileTypeChanged);
			fileDialog.FilterIndex = 1;
			// Starts in the folder of the last chosen file, which is stored at the end of this
			// method.
			fileDialog.InitialDirectory = Settings.LastGpxDir;
			if (fileDialog.ShowDialog() != DialogResult.OK)
			{
				// A non-OK result after a device entry comes from the forced close in
				// SelectFileTypeChanged, not from the user cancelling.
				if (showFrmGpsDownload)
				{
					showFrmGpsDownload = false;
					FrmGPSDownload frmGPSDownload = new FrmGPSDownload();
					frmGPSDownload.Port = fileDialog.FilterIndex - 3;
					// A .gpx name typed in the dialog is passed on as the download target.
					if (fileDialog.FileName.ToLower().EndsWith(".gpx"))
						frmGPSDownload.Filename = fileDialog.FileName;
					if (frmGPSDownload.ShowDialog(this) != DialogResult.OK)
						return filename;
					fname = frmGPSDownload.Filename;
				} else
					return filename;
			} else
				fname = fileDialog.FileName;

			// Also covers a download that returned OK without producing the file.
			if (!File.Exists(fname))
			{
				MessageBox.Show(this, resManager.GetString("ERR_FILENOTEXIST"));
				return filename;
			}
			FileInfo f = new FileInfo(fname);
			Settings.LastGpxDir = f.DirectoryName;

			return fname;
		}

		/// <summary>
		/// Runs when the file type changes in the dialog. Picking an entry above the third sets the
		/// download flag and closes the dialog with WM_CLOSE, so ShowDialog in SelectFile returns a
		/// non-OK result.
		/// </summary>
		private void SelectFileTypeChanged(object sender, EventArgs e)
		{
			Shared.Forms.FileDialog fileDialog = sender as Shared.Forms.FileDialog;
			if(fileDialog != null)
			{
				if (fileDialog.FilterIndex > 3)
				{
					showFrmGpsDownload = true;
					SendMessage(fileDialog.Handle, 0x10/*WM_CLOSE */, 0, 0);
				}
			}
		}
		#endregion

		#region MRU Handling
		/// <summary>
		/// Rebuilds cbFiles in the order MRUManager reports its entries.
		/// </summary>
		private void UpdateMruCombo()
		{
			cbFiles.Items.Clear();
			for (int i = 0; i < mruManager.Count; i++)
			{
				cbFiles.Items.Add(mruManager.Get(i));
			}
		}

		/// <summary>
		/// Called by the recent-file manager when a recent file is chosen; opens it like any other
		/// file.
		/// </summary>
		public void OpenMRUFile(string fileName)
		{
			OpenFile(fileName);
		}
		#endregion

		#region Load file, list, display

		/// <summary>
		/// Reads the GPX file once to list track names and waypoints and records the path as a
		/// recent file. It then either selects the only entry, which starts LoadList through the
		/// selection handler, or drops the track list open. Track points are not read here;
		/// LoadList reads them from the file each time.
		/// </summary>
		private void OpenFile(string path)
		{
			ResourceManager resManager = new ResourceManager(GetType().Namespace + ".strings", Assembly.GetExecutingAssembly());

			// Clearing the selection fires cbTracks_SelectedIndexChanged when a track was
			// selected. Its LoadList empties lvPoint and arTrack before the new file's tracks are
			// listed.
			cbTracks.SelectedIndex = -1;
			cbTracks.SelectedIndex = -1;
			cbTracks.Items.Clear();
			arWaypoint.Clear();

			XmlDocument xmlDoc = new XmlDocument();
			// With no resolver, external DTDs and entities are not fetched while loading.
			xmlDoc.XmlResolver = null;
			
			try
			{
				xmlDoc.Load(path);
				XmlElement root = xmlDoc.DocumentElement;
				//Check Namespace
				if(!root.NamespaceURI.StartsWith("http://www.topografix.com/GPX"))
				{
					// A foreign namespace only produces a notice. Loading continues, and the XPath
					// below uses whatever namespace the root has.
					MessageBox.Show(this, resManager.GetString("ERR_FILEFMT_GPX"), "Jasta",
									MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				// fileName is set before index 0 is selected. When that entry is this path,
				// cbFiles_SelectedIndexChanged sees no change and does not open the file again.
				fileName = path;
				mruManager.Add(path);
				UpdateMruCombo();
				cbFiles.SelectedIndex = 0;

				//Allow no-prefix-select in xpath
				XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
				// Binding the root's own namespace to the prefix gps lets the same XPath work for
				// any GPX namespace version.
				nsmgr.AddNamespace("gps", root.NamespaceURI);

				//Get Trackinfos
				XmlNodeList nodes = root.SelectNodes("/gps:gpx/gps:trk",nsmgr);
				int t = 0;
				if (nodes.Count == 0)
				{
					MessageBox.Show(this, resManager.GetString("MSG_FILENOTRACKS"), "Jasta",
									MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				sbPanelProgress.Text = resManager.GetString("STATUS_LOADING");
				sbPanelProgress.Minimum = 0;
				sbPanelProgress.Maximum = nodes.Count;
				sbPanelProgress.Value = 0;
				// A fixed "." decimal separator and no group separator make coordinates parse the
				// same under any user locale. For example, "48.137" stays 48.137 where the culture
				// uses a comma.
				NumberFormatInfo nfi = new NumberFormatInfo();
				nfi.NumberDecimalSeparator = nfi.CurrencyDecimalSeparator = ".";
				nfi.NumberGroupSeparator = nfi.CurrencyGroupSeparator = "";
				foreach (XmlNode node in nodes)
				{
					//Trackname
					t++;
					// Tracks with no name or an empty name get "Track n", with n counting from 1
					// in file order. LoadList builds the same text to find the selected track, so
					// both places must stay in step.
					XmlElement name = node["name"];
					if(name == null || name.InnerText == "")
						cbTracks.Items.Add("Track " + t.ToString());
					else
						cbTracks.Items.Add(name.InnerText);

					statusBar.UpdateValue(sbPanelProgress, sbPanelProgress.Value + 1);
				}

				//Alle Tracks
				if (cbTracks.Items.Count > 1)
				{
					// With two or more tracks, an extra last entry stands for all tracks. LoadList
					// treats the last index as that entry whenever the list has more than one
					// item.
					cbTracks.Items.Add(resManager.GetString("CB_ALLTRACKS"));
				}

				//Get Waypoints
				XmlNodeList nodesWpts = root.SelectNodes("/gps:gpx/gps:wpt",nsmgr);
				int n = 0;
				foreach (XmlNode node in nodesWpts)
				{
					n++;
					XmlAttribute attLat = node.Attributes["lat"];
					XmlAttribute attLon = node.Attributes["lon"];
					XmlElement eleHeight = node["ele"];
					XmlElement eleTime = node["time"];
					XmlElement eleName = node["name"];
					XmlElement eleSym = node["sym"];
					if (attLat.Value != null &&
						attLon.Value != null)
					{
						// Waypoints without an ele element get height 0, and those without time
						// keep today's date.
						GpsPoint pt = new GpsPoint(
							double.Parse(attLat.Value, NumberStyles.Float, nfi),
							double.Parse(attLon.Value, NumberStyles.Float, nfi),
							eleHeight != null ? double.Parse(eleHeight.InnerText, NumberStyles.Float, nfi) : 0,
							DateTime.Today);
						if (eleTime != null)
							pt.Time = DateTime.Parse(eleTime.InnerText);
						if (eleName != null)
							pt.Name = eleName.InnerText;
						if (eleSym != null)
							pt.Sym = eleSym.InnerText;
						// A waypoint with an empty name is called "Waypoint n", n being its
						// position among all wpt elements.
						if (pt.Name == "")
							pt.Name = "Waypoint " + n.ToString();
						arWaypoint.Add(pt);
					}
				}

				sbPanelProgress.Text = resManager.GetString("STATUS_READY");
				statusBar.UpdateValue(sbPanelProgress, 0);
			}
			catch (Exception)
			{
				// Any load or parse failure lands here. Track names and waypoints added before the
				// failure stay in place, and the selection step below still runs.
				MessageBox.Show(this, resManager.GetString("ERR_FILEFMT_XML"));
			}

			// Selecting the only entry loads it at once through the selection handler.
			if (cbTracks.Items.Count == 1)
			{
				cbTracks.SelectedIndex = 0;
			} 
			else
			{
				cbTracks.Focus();
				cbTracks.DroppedDown = true;
			}

			// Open map and picture windows get the new waypoints and the file's folder as image
			// directory.
			if (MapActive)
			{
				frmMap.LoadWaypoints(arWaypoint);
			}

			if (PictureActive)
			{
				frmPicture.ImageDir = Path.GetDirectoryName(fileName);
			}
		}
		
		/// <summary>
		/// SelectFile returns the current path when nothing new was chosen, so an unchanged path
		/// skips reopening.
		/// </summary>
		private void btnFile_Click(object sender, EventArgs e)
		{
			string fname = SelectFile(fileName);
			if (fileName == fname)
				return;

			OpenFile(fname);
		}

		/// <summary>
		/// Re-reads the open file and fills lvPoint and arTrack with the points of the selected
		/// track, or of all tracks for the last entry. It applies the date filter, point insertion,
		/// segment numbering and error detection from Settings. It then refreshes the status bar,
		/// button states, profile, map and date pickers.
		/// </summary>
		private void LoadList()
		{
			loadListCnt++;
			// This call's ticket, compared inside the loops against the shared counter.
			int currentCnt = loadListCnt;

			ResourceManager resManager = new ResourceManager(GetType().Namespace + ".strings", Assembly.GetExecutingAssembly());

			lvPoint.Focus();
			lvPoint.Items.Clear();
			arTrack.Clear();
			MaxSpeed = 0.0;
			// Bounds start at opposite extremes so that the first added point sets all four.
			maxLatitude  = -999999;
			minLatitude  =  999999;
			maxLongitude  = -999999;
			minLongitude  =  999999;
			sbPanelTrip.Text = String.Format(fmtPanelTrip, "-", "-");
			sbPanelSelection.Text = String.Format(fmtPanelSelection, "-", "-");
			DateTime date1 = DateTime.MinValue;
			DateTime date2 = DateTime.MaxValue;
			// Without a user edit the range is MinValue to MaxValue, so every point passes.
			if (dateFilterValueChanged)
			{
				// Each bound joins the date from the date picker with the time of day from the
				// time picker; for example, 12 May plus 08:30 gives 12 May 08:30.
				date1 = datePicker1.Value.Date + timePicker1.Value.TimeOfDay;
				date2 = datePicker2.Value.Date + timePicker2.Value.TimeOfDay;
			}
			
			// With no track selected the list stays empty, and only the updates after this block
			// run.
			if (cbTracks.SelectedIndex >= 0)
			{
				Cursor oldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				sbPanelProgress.Text = resManager.GetString("STATUS_LOADING");
				lvPoint.SuppressUpdateOnPaint=true;
				
				//Get Trackinfos
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				// The file is parsed again on each load rather than taken from OpenFile.
				xmlDoc.Load(fileName);
				XmlElement root = xmlDoc.DocumentElement;

				//Allow no-prefix-select in xpath
				XmlNamespaceManager nsmgr = new XmlNamespaceManager(xmlDoc.NameTable);
				nsmgr.AddNamespace("gps", root.NamespaceURI);

				XmlNodeList nodes = root.SelectNodes("/gps:gpx/gps:trk",nsmgr);
				int t = 0;
				foreach (XmlNode node in nodes)
				{
					//Trackname
					t++;
					XmlElement name = node["name"];
					string tracktext = "Track " + t.ToString();
					if(name != null && name.InnerText != "")
						tracktext = name.InnerText;

					// A track matches by its display text, so tracks that share a name are loaded
					// together. With more than one entry, the last index selects every track.
					if(tracktext == cbTracks.SelectedItem.ToString() ||
						cbTracks.Items.Count > 1 && cbTracks.SelectedIndex == cbTracks.Items.Count -1)
					{
						//Check Track
						XmlNodeList segs = node.SelectNodes("gps:trkseg", nsmgr);
						// s numbers segments from 1 and p numbers points. Both are stored in each
						// GpsPoint and later drive the trk and trkseg grouping in SaveGpx and
						// SaveKml.
						int s = 1;
						int p = 1;
						XmlNodeList trackPts = node.SelectNodes("gps:trkseg/gps:trkpt", nsmgr);
						sbPanelProgress.Minimum = 0;
						// Progress for this track covers its points in all segments.
						sbPanelProgress.Maximum = trackPts.Count;
						sbPanelProgress.Value = 0;
						NumberFormatInfo nfi = new NumberFormatInfo();
						nfi.NumberDecimalSeparator = nfi.CurrencyDecimalSeparator = ".";
						nfi.NumberGroupSeparator = nfi.CurrencyGroupSeparator = "";
						foreach (XmlNode seg in segs)
						{
							XmlNodeList pts = seg.SelectNodes("gps:trkpt", nsmgr);
							//Status				
							sbPanelProgress.Text = resManager.GetString("STATUS_LOADING");
							// When segments are kept, the progress text shows "segment/segments",
							// prefixed by the track number when all tracks are loaded.
							if (!Settings.RemoveSegments)
							{
								if (cbTracks.SelectedIndex == cbTracks.Items.Count -1)
									sbPanelProgress.Text += " " + t.ToString() + " - ";
								sbPanelProgress.Text += " " + s.ToString() + "/" + segs.Count.ToString();
							}
							// Kept segments restart point numbers at 1 each. Merged segments keep
							// p and s running, so all points of a track share segment 1 and are
							// numbered straight through.
							if (!Settings.RemoveSegments)
								p = 1;
							foreach (XmlNode pt in pts)
							{
								// Stops this run once a newer LoadList has begun.
								if (currentCnt != loadListCnt)
									return;
								//Status
								statusBar.UpdateValue(sbPanelProgress, sbPanelProgress.Value + 1);
							
								XmlAttribute attLat = pt.Attributes["lat"];
								XmlAttribute attLon = pt.Attributes["lon"];
								XmlElement eleHeight = pt["ele"];
								XmlElement eleTime = pt["time"];
								// Track points without a time element are skipped, since the date
								// filter and insertion below need a time.
								if (attLat.Value != null &&
									attLon.Value != null &&
									eleTime != null)
								{															
									GpsPoint pt2 = new GpsPoint(
										double.Parse(attLat.Value, NumberStyles.Float, nfi),
										double.Parse(attLon.Value, NumberStyles.Float, nfi),
										eleHeight == null ? 0 : double.Parse(eleHeight.InnerText, NumberStyles.Float, nfi),
										DateTime.Parse(eleTime.InnerText));
									pt2.TrackNr = t;
									pt2.SegmentNr = s;
									
									// Date filter with both bounds inclusive.
									if (pt2.Time >= date1 && pt2.Time <= date2)
									{
										// Gap filling applies only when an interval is set and a
										// point is already listed. The previous point is the last
										// one added to arTrack, which may belong to another
										// segment or track.
										if (Settings.Intervall > 0 && lvPoint.Items.Count > 0)
										{
											//At first: Insert Punkts
											GpsPoint pt1 = arTrack[lvPoint.Items.Count-1] as GpsPoint;
											TimeSpan ts = pt2.Time - pt1.Time;
											// Points are inserted every Intervall seconds by
											// linear interpolation from pt1. Example with
											// Intervall 10 and a 35 s gap: ts goes 35, 25, 15, 5,
											// so points at +10, +20 and +30 s are added, then pt2
											// itself.
											if (ts.TotalSeconds > Settings.Intervall)
											{
												double vLat = (pt2.Latitude  - pt1.Latitude)  / ts.TotalSeconds;
												double vLon = (pt2.Longitude - pt1.Longitude) / ts.TotalSeconds;
												double vHei = (pt2.Height    - pt1.Height)    / ts.TotalSeconds;
												int i = 1;
												while (ts.TotalSeconds > Settings.Intervall)
												{								
													GpsPoint ptIns = new GpsPoint(pt1.Latitude, pt1.Longitude, pt1.Height, pt1.Time);
													ptIns.Latitude  = ptIns.Latitude  + vLat * i * Settings.Intervall;
													ptIns.Longitude = ptIns.Longitude + vLon * i * Settings.Intervall;
													ptIns.Height    = ptIns.Height    + vHei * i * Settings.Intervall;
													// Offsets the time from pt1 by i intervals, matching
													// the position offsets above.
													ptIns.Time      = ptIns.Time.Add(new TimeSpan(0, 0, 0, i * Settings.Intervall, 0));
													ptIns.TrackNr = t;
													ptIns.SegmentNr = s;
													ptIns.PointNr = p;
													arTrack.Add(ptIns);
													AddItem(ptIns);
			
													p = p + 1;
													// Shrinks the remaining gap by one interval. The
													// loop ends when at most one interval remains, so a
													// 30 s gap with Intervall 10 gets points at +10 and
													// +20 only.
													ts = ts.Add(new TimeSpan(0, 0, 0, -Settings.Intervall, 0));
													i = i + 1;
												}
											}
										}
										{
											// The real point is added after any inserted ones,
											// keeping time order.
											pt2.PointNr = p;
											arTrack.Add(pt2);
											AddItem(pt2);
				
											p = p + 1;
										}
									}
								}
							}
							// Only when segments are kept does the segment number advance.
							if (!Settings.RemoveSegments)
								s = s + 1;
						}
					}
				}
				
				//Detect Errors
				bool[] listRemove = new bool[lvPoint.Items.Count];
				// Error detection needs a positive level; its marks go into listRemove, one flag
				// per row.
				if (Settings.DetectErrors > 0)
				{
					sbPanelProgress.Text = resManager.GetString("STATUS_DETECTERR");
					sbPanelProgress.Minimum = 0;
					sbPanelProgress.Maximum = lvPoint.Items.Count;
					sbPanelProgress.Value = 0;
				}
				foreach (System.Windows.Forms.ListViewItem it in lvPoint.Items)
				{
					if (currentCnt != loadListCnt)
						return;

					listRemove[it.Index] = false;
					GpsPoint pt = arTrack[it.Index] as GpsPoint;

					//Speed-Progress
					double progress = (MaxSpeed > 0) ? (pt.Speed * 10) / MaxSpeed : 0;
					// The bar column shows speed as tenths of MaxSpeed. With MaxSpeed 40 and speed
					// 20, progress is 5 and the cell gets five "|" characters. Math.Round rounds
					// halves to even, so 4.5 gives 4 bars.
					it.SubItems[chSpeedProgress.Index].Text = new String('|', (int)Math.Round(progress));

					if (Settings.DetectErrors > 0)
					{
						//Status
						statusBar.UpdateValue(sbPanelProgress, sbPanelProgress.Value + 1);
						// Weighted averages over neighbours in the same track and segment: avg of
						// speed, avgDvP of positive DeltaV and avgDvM of negative DeltaV, each
						// with its own weight sum.
						double avg = 0;
						double avgCnt = 0;
						double avgDvP = 0;
						double avgDvM = 0;
						double avgCntP = 0;
						double avgCntM = 0;
						double cnt = 1.0;
						// The window runs from five rows before to four rows after the current
						// one. Weights rise from 1.0 at -5 by 0.25 per row to 2.0 at -1 and are
						// reset to 2.0 at the row itself. After it they are 2.0, 1.75, 1.5 and
						// 1.25 at +1 to +4.
						for (int x = it.Index - 5; x < it.Index + 5; x++)
						{
							if (x == it.Index)
								cnt = 2.0;
							else
							{
								if (x >= 0 && x < lvPoint.Items.Count)
								{
									// Neighbours already flagged do not count towards the
									// averages.
									if (listRemove[x])
										continue;
									// Only neighbours faster than 11 - DetectErrors count, for
									// example above 6 at level 5, so slow points do not pull the
									// averages down.
									if ((arTrack[x] as GpsPoint).Speed > 10 - (Settings.DetectErrors -1) &&
										(arTrack[x] as GpsPoint).TrackNr == pt.TrackNr &&
										(arTrack[x] as GpsPoint).SegmentNr == pt.SegmentNr)
									{
										avg += cnt * (arTrack[x] as GpsPoint).Speed;
										avgCnt += cnt;
										if ((arTrack[x] as GpsPoint).DeltaV > 0)
										{
											avgDvP += cnt * (arTrack[x] as GpsPoint).DeltaV;
											avgCntP += cnt;
										}
										if ((arTrack[x] as GpsPoint).DeltaV < 0)
										{
											avgDvM += cnt * (arTrack[x] as GpsPoint).DeltaV;
											avgCntM += cnt;
										}
									}
								}
								if (x < it.Index)
									cnt = cnt + 0.25;
								else
									cnt = cnt - 0.25;
							}
						}
						// Sums become averages only when something was counted; otherwise they
						// stay 0.
						if (avg > 0 && avgCnt > 0)
							avg = avg / avgCnt;
						if (avgDvP > 0 && avgCntP > 0)
							avgDvP = avgDvP / avgCntP;
						if (avgDvM < 0 && avgCntM > 0)
							avgDvM = avgDvM / avgCntM;
						// Let f = 1 + (11 - level) × 0.25. A point is a candidate when its speed
						// exceeds the level and f times the neighbour average, and its |DeltaV|
						// exceeds 0.1 × (11 - level). At level 5, f is 2.5: speed must be above 5
						// and above 2.5 × avg, and |DeltaV| above 0.6.
						if (pt.Speed > Settings.DetectErrors &&
							pt.Speed > avg * (1 + (10 - (Settings.DetectErrors -1)) * 0.25) &&
							Math.Abs(pt.DeltaV) > 0.1 * (10 - (Settings.DetectErrors -1)))
						{
							// The speed change must also exceed f times the neighbours' average
							// change of the same sign.
							if (((pt.DeltaV > 0) && (pt.DeltaV > avgDvP * (1 + (10 - (Settings.DetectErrors -1)) * 0.25))) || 
								((pt.DeltaV < 0) && (pt.DeltaV < avgDvM * (1 + (10 - (Settings.DetectErrors -1)) * 0.25))))
							{
								// The flagged row turns red, and the row before it is flagged for
								// removal as well.
								listRemove[it.Index] = true;
								it.ForeColor = Color.Red;
								if (it.Index > 0)
									listRemove[it.Index -1] = true;
							}
						}
					}
				}

				//Remove Errors
				if (Settings.DetectErrors > 0 && Settings.RemoveErrors)
				{
					// Removal walks from the end so lower indices stay valid, and MaxSpeed is
					// rebuilt from the kept points only.
					MaxSpeed = 0;
					for (int idx = lvPoint.Items.Count - 1; idx >= 0; idx--)
					{
						if (currentCnt != loadListCnt)
							return;

						if (listRemove[idx])
						{
							arTrack.RemoveAt(idx);
							lvPoint.Items.RemoveAt(idx);
						}
						else
						{
							GpsPoint pt = arTrack[idx] as GpsPoint;
							if (pt.Speed > MaxSpeed)
								MaxSpeed = pt.Speed;
						}
					}
					// After removals every row is recalculated, then the bars are redrawn against
					// the new MaxSpeed.
					UpdateList();
					foreach (System.Windows.Forms.ListViewItem it in lvPoint.Items)
					{
						if (currentCnt != loadListCnt)
							return;

						GpsPoint pt = arTrack[it.Index] as GpsPoint;

						//Speed-Progress
						double progress = (MaxSpeed > 0) ? (pt.Speed * 10) / MaxSpeed : 0;
						it.SubItems[chSpeedProgress.Index].Text = new String('|', (int)Math.Round(progress));
					}
				}

				// List painting resumes after the bulk updates.
				lvPoint.SuppressUpdateOnPaint=false;
				sbPanelProgress.Text = resManager.GetString("STATUS_READY");
				statusBar.UpdateValue(sbPanelProgress, 0);

				lvPoint.UpdateSubItemSpeedProgressBars();
				UpdateStatusBarTrip();

				Cursor.Current = oldCursor;
			}

			//Update Profile
			if (ProfileActive)
			{
				// An open profile window is closed when the list ends up empty.
				if (lvPoint.Items.Count == 0)
				{
					frmProfile.Close();
				}
			}
			// Profile, picture, copy, print, preview, save, export and speed controls are usable
			// only when points are listed.
			chkProfile.Enabled = chkPicture.Enabled = btnCopy.Enabled = btnPrint.Enabled = btnPreview.Enabled = btnSave.Enabled = btnGoogle.Enabled = btnSpeed.Enabled = lvPoint.Items.Count > 0;

			//Update Profile
			if (ProfileActive)
			{
				frmProfile.LoadTrack(arTrack);
			}

			//Update Map
			if (MapActive)
			{
				// Without a configured map image, the map is rebuilt around the new bounds before
				// the track is drawn.
				if (Settings.Map == "")
				{
					ReloadMapfile();
				}
				frmMap.LoadTrack(arTrack);
			}

			if (lvPoint.Items.Count > 0)
			{
				GpsPoint pt1 = arTrack[0] as GpsPoint;
				GpsPoint pt2 = arTrack[lvPoint.Items.Count-1] as GpsPoint;
				// The pickers are seeded with the first and last point times only when the user
				// has not set a range. dateFilter_ValueChanged sets the flag only for a focused
				// picker, and lvPoint took focus at the start of this method.
				if (!dateFilterValueChanged)
				{
					datePicker1.Value = pt1.Time;
					timePicker1.Value = pt1.Time;
					datePicker2.Value = pt2.Time;
					timePicker2.Value = pt2.Time;
				}
			}
		}

		/// <summary>
		/// Distance is the last point's cumulative DistanceTrack. Speed is that distance over the
		/// time from the first to the last point, in the configured units. An empty list shows
		/// dashes.
		/// </summary>
		private void UpdateStatusBarTrip()
		{
			if (lvPoint.Items.Count > 0)
			{
				GpsPoint ptFirst = arTrack[0] as GpsPoint;
				GpsPoint ptLast = arTrack[lvPoint.Items.Count-1] as GpsPoint;
				sbPanelTrip.Text = String.Format(fmtPanelTrip, 					
					ptLast.DistanceTrack.ToString("0.0000") + " " + JastaSettings.ToString(Settings.UnitLength),
					FrmCalc.Speed(ptLast.DistanceTrack, ptFirst.Time, ptLast.Time, Settings.UnitTime).ToString("0.00") + " " + JastaSettings.ToString(Settings.UnitSpeed)
					);
			} else
			{
				sbPanelTrip.Text = String.Format(fmtPanelTrip, "-", "-");
			}
		}

		/// <summary>
		/// Appends a row with an empty cell for every column, widens the bounding box and lets
		/// UpdateItem fill the cells. Both callers add the point to arTrack first, keeping indices
		/// aligned.
		/// </summary>
		private System.Windows.Forms.ListViewItem AddItem(GpsPoint gpsPt)
		{
			System.Windows.Forms.ListViewItem it = lvPoint.Items.Add("");
			for (int i = 1; i < lvPoint.Columns.Count; i++)
			{
				it.SubItems.Add("");
			}
			if (gpsPt.Latitude > maxLatitude)
				maxLatitude = gpsPt.Latitude;
			if (gpsPt.Latitude < minLatitude)
				minLatitude = gpsPt.Latitude;
			if (gpsPt.Longitude > maxLongitude)
				maxLongitude = gpsPt.Longitude;
			if (gpsPt.Longitude < minLongitude)
				minLongitude = gpsPt.Longitude;
			UpdateItem(it);
			return it;
		}

		/// <summary>
		/// Resets MaxSpeed, recalculates every row through UpdateItem, then refreshes the trip
		/// panel.
		/// </summary>
		private void UpdateList()
		{
			MaxSpeed = 0;
			for (int i = 0; i < lvPoint.Items.Count; i++)
			{
				UpdateItem(lvPoint.Items[i]);
			}
			UpdateStatusBarTrip();
		}

		/// <summary>
		/// Opens the chosen recent file unless it is already open, which also stops the selection
		/// made inside OpenFile from reopening it.
		/// </summary>
		private void cbFiles_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbFiles.SelectedIndex >= 0)
				if (cbFiles.Items[cbFiles.SelectedIndex].ToString() != fileName)
					OpenFile(cbFiles.Items[cbFiles.SelectedIndex].ToString());
		}

		/// <summary>
		/// A new track clears the user date range, so the whole track loads and the pickers are
		/// reseeded. Refresh stays disabled with no track.
		/// </summary>
		private void cbTracks_SelectedIndexChanged(object sender, EventArgs e)
		{
			dateFilterValueChanged = false;
			LoadList();
			btnRefresh.Enabled = cbTracks.SelectedIndex >= 0;
		}

		/// <summary>
		/// Reloads with the current date range and settings.
		/// </summary>
		private void btnRefresh_Click(object sender, EventArgs e)
		{
			LoadList();
		}

		/// <summary>
		/// Deletes each selected row from both lists and recalculates the row that moves into its
		/// index. If the deleted point or its successor held the top speed, MaxSpeed is rebuilt
		/// from the remaining points.
		/// </summary>
		private void btnDeletePt_Click(object sender, EventArgs e)
		{
			bool updMaxSpeed = false;
			foreach (System.Windows.Forms.ListViewItem selectedItem in lvPoint.SelectedItems)
			{
				int idx = selectedItem.Index;
				GpsPoint pt1 = arTrack[idx] as GpsPoint;
				GpsPoint pt2 = idx + 1 < lvPoint.Items.Count ? arTrack[idx + 1] as GpsPoint : null;
				if (pt1.Speed == MaxSpeed ||
					(pt2 != null && pt2.Speed == MaxSpeed))
					updMaxSpeed = true;
				arTrack.RemoveAt(idx);
				lvPoint.Items.Remove(selectedItem);
				if (idx < lvPoint.Items.Count)
					UpdateItem(lvPoint.Items[idx]);
			}
			if (updMaxSpeed)
			{
				MaxSpeed = 0;
				for (int idx = lvPoint.Items.Count-1; idx >= 0; idx--)
				{
					GpsPoint pt = arTrack[idx] as GpsPoint;
					if (pt.Speed > MaxSpeed)
						MaxSpeed = pt.Speed;
				}
			}
			UpdateList();

			lvPoint.UpdateSubItemSpeedProgressBars();
		}

		private void btnSpeed_Click(object sender, EventArgs e)
		{
			// FrmSpeed gets the listed points and may return a row index to jump to.
			FrmSpeed frmSpeed = new FrmSpeed(arTrack);
			if (frmSpeed.ShowDialog() == DialogResult.OK && frmSpeed.SelectedTrackIndex >= 0)
			{
				SelectTrackIndex(frmSpeed.SelectedTrackIndex);
			}
		}

		/// <summary>
		/// Selects only row idx and makes it the focused row and selection anchor. It then scrolls
		/// the row into view and focuses the list; idx must be a valid row index.
		/// </summary>
		public void SelectTrackIndex(int idx)
		{
			foreach (System.Windows.Forms.ListViewItem selectedItem in lvPoint.SelectedItems)
			{
				selectedItem.Selected = false;
				selectedItem.Focused  = false;
			}
			lvPoint.Items[idx].Selected = true;
			lvPoint.Items[idx].Focused  = true;
			SendMessage(lvPoint.Handle, LVM_SETSELECTIONMARK, 0, idx);
			lvPoint.EnsureVisible(idx);
			lvPoint.Focus();
			lvPoint.UpdateSubItemSpeedProgressBars( );
		}

		/// <summary>
		/// Opens the calculator with the first and last selected points, or with zero coordinates
		/// and the current time when nothing is selected.
		/// </summary>
		private void btnCalc_Click(object sender, EventArgs e)
		{
			double lat1 = 0.0;
			double lon1 = 0.0;
			double lat2 = 0.0;
			double lon2 = 0.0;
			DateTime dt1 = DateTime.Now;
			DateTime dt2 = DateTime.Now;
			if (lvPoint.SelectedItems.Count > 0)
			{
				GpsPoint pt  = arTrack[lvPoint.SelectedItems[0].Index] as GpsPoint;
				lat1 = pt.Latitude;
				lon1 = pt.Longitude;
				dt1  = pt.Time;
				GpsPoint pt2 = arTrack[lvPoint.SelectedItems[lvPoint.SelectedItems.Count-1].Index] as GpsPoint;
				lat2 = pt2.Latitude;
				lon2 = pt2.Longitude;
				dt2  = pt2.Time;
			}
			FrmCalc frmCalc = new FrmCalc(lat1, lon1, lat2, lon2, dt1, dt2);
			frmCalc.SetUnits(Settings.UnitLength, Settings.UnitTime, Settings.UnitSpeed);
			frmCalc.ShowDialog();
		}

		/// <summary>
		/// Loads the current settings into the options dialog and applies changes only on OK.
		/// </summary>
		private void btnOpt_Click(object sender, EventArgs e)
		{
			FrmOpt frmOpt = new FrmOpt();
			frmOpt.Speed           = Settings.UnitSpeed;
			frmOpt.Time            = Settings.TimeFormat;
			frmOpt.Intervall       = Settings.Intervall;
			frmOpt.RemoveSegments  = Settings.RemoveSegments;
			frmOpt.CalculatingModel = Settings.CalculatingModel;
			frmOpt.CalculatingTrue  = Settings.CalculatingTrue;
			frmOpt.Map              = Settings.Map;
			frmOpt.MapTopLeft       = Settings.MapTopLeft;
			frmOpt.MapBottomRight   = Settings.MapBottomRight;
			frmOpt.RemoveErrors     = Settings.RemoveErrors;
			frmOpt.DetectErrors     = Settings.DetectErrors;
			if (frmOpt.ShowDialog() == DialogResult.OK)
			{
				// Any change that affects computed values rewrites the headers, reloads the whole
				// list and refreshes the selection panel.
				if ((Settings.UnitSpeed != frmOpt.Speed) ||
					(Settings.TimeFormat != frmOpt.Time) ||
					(Settings.Intervall != frmOpt.Intervall) ||
					(Settings.RemoveSegments != frmOpt.RemoveSegments) ||
					(Settings.CalculatingModel != frmOpt.CalculatingModel) ||
					(Settings.CalculatingTrue != frmOpt.CalculatingTrue) ||
					(Settings.RemoveErrors != frmOpt.RemoveErrors) ||
					(Settings.DetectErrors != frmOpt.DetectErrors))
				{
					//Formate aendern, neu zeichen
					SetUnits(frmOpt.Speed);
					Settings.TimeFormat = frmOpt.Time;
					Settings.Intervall = frmOpt.Intervall;
					Settings.RemoveSegments = frmOpt.RemoveSegments;
					Settings.CalculatingModel = frmOpt.CalculatingModel;
					Settings.CalculatingTrue = frmOpt.CalculatingTrue;
					Settings.RemoveErrors = frmOpt.RemoveErrors;
					Settings.DetectErrors = frmOpt.DetectErrors;
					LoadList();
					UpdateSelection();
				}

				// Map changes only reload the map image, and only when the map window is open.
				if ((Settings.Map != frmOpt.Map) ||
					(Settings.MapTopLeft != frmOpt.MapTopLeft) ||
					(Settings.MapBottomRight != frmOpt.MapBottomRight))
				{
					//Karte aendern, neu laden
					Settings.Map = frmOpt.Map;
					Settings.MapTopLeft = frmOpt.MapTopLeft;
					Settings.MapBottomRight = frmOpt.MapBottomRight;
					if (MapActive)
					{
						ReloadMapfile();
					}
				}
			}
		}

		/// <summary>
		/// Sums distance over the contiguous range from the first to the last selected row,
		/// including unselected rows in between. With rows 3 and 7 selected, it adds DeltaS of rows
		/// 4 to 7 and uses the time from row 3 to row 7; row 3's own DeltaS is left out.
		/// </summary>
		private void UpdateSelection()
		{
			if (lvPoint.SelectedItems.Count > 1)
			{
				double dist = 0.0;
				DateTime date1 = DateTime.MinValue;
				DateTime date2 = DateTime.MinValue;
				for (int i = lvPoint.SelectedItems[0].Index; i <= lvPoint.SelectedItems[lvPoint.SelectedItems.Count-1].Index; i++)
				{
					GpsPoint pt = arTrack[i] as GpsPoint;
					date2 = pt.Time;
					if (date1 == DateTime.MinValue)
						date1 = date2;
					if (i > lvPoint.SelectedItems[0].Index)
						dist += pt.DeltaS;
				}
				// A zero distance shows dashes instead of a speed.
				if (dist > 0.0)
				{
					sbPanelSelection.Text = String.Format(				
						fmtPanelSelection,
						dist.ToString("0.0000") + " " + JastaSettings.ToString(Settings.UnitLength),
						FrmCalc.Speed(dist, date1, date2, Settings.UnitTime).ToString("0.00") + " " + JastaSettings.ToString(Settings.UnitSpeed)
						);
				} else
				{
					sbPanelSelection.Text = String.Format(fmtPanelSelection, "-", "-");
				}
			} else
			{
				sbPanelSelection.Text = String.Format(fmtPanelSelection, "-", "-");
			}
			if (lvPoint.SelectedItems.Count > 0)
			{
				// The focused row, or else the first selected one, is marked on the map and
				// profile and picks the picture by its time.
				System.Windows.Forms.ListViewItem selectedItem = lvPoint.FocusedItem != null ? lvPoint.FocusedItem : lvPoint.SelectedItems[0];                
				if (selectedItem.Index >= 0)
				{
					GpsPoint pt = arTrack[selectedItem.Index] as GpsPoint;
					if(MapActive)
					{
						frmMap.Mark = pt;
					}
					if(ProfileActive)
					{
						frmProfile.Mark = pt;
					}
					if(PictureActive)
					{
						frmPicture.ShowImage(pt.Time);
					}
				}
			}

			btnDeletePt.Enabled = lvPoint.SelectedItems.Count > 0;
		}
		/// <summary>
		/// Removing the sorter leaves rows in arTrack order. Only the first event of a burst posts
		/// the message; WndProc clears the flag after calling UpdateSelection.
		/// </summary>
		private void lvPoint_SelectedIndexChanged(object sender, EventArgs e)
		{
			lvPoint.ListViewItemSorter = null;
			if (invalidateSelection == false)
			{
				invalidateSelection = true;
				PostMessage(this.Handle, WM_USER + 1001, 0, 0);
			}
		}

		#endregion

		#region MAP - Routines

		/// <summary>
		/// Created on first use and then reused for printing, copying and exporting lvPoint.
		/// </summary>
		private Jasta.Shared.Tools.ListView.LvTool LvTool
		{
			get
			{
				if(lvTool == null)
				{
					lvTool = new LvTool(lvPoint);
				}
				return lvTool;
			}
		}

		/// <summary>
		/// True while a map window exists and has not been disposed; once it is disposed this is
		/// false even though frmMap still holds it.
		/// </summary>
		public bool MapActive
		{
			get
			{
				return (frmMap != null && !frmMap.IsDisposed);
			}
		}

		/// <summary>
		/// Without a configured map, the area is the point bounding box plus 5% of its width and
		/// height on each side. Longitudes 8.0 to 9.0 give 7.95 to 9.05, and latitude runs from max
		/// at the top to min at the bottom.
		/// </summary>
		private void ReloadMapfile()
		{
			if (frmMap != null)
			{
				if (Settings.Map == "")
				{
					frmMap.LoadMap("", new PointF((float)(minLongitude - Math.Abs(minLongitude-maxLongitude)/100*5), (float)(maxLatitude + Math.Abs(minLatitude-maxLatitude)/100*5)), 
						new PointF((float)(maxLongitude + Math.Abs(minLongitude-maxLongitude)/100*5), (float)(minLatitude - Math.Abs(minLatitude-maxLatitude)/100*5)));
				} else
				{
					frmMap.LoadMap(Settings.Map, Settings.MapTopLeft, Settings.MapBottomRight);
				}
			}
		}

		/// <summary>
		/// Unchecks the map toggle when the window closes, so the checkbox matches the window
		/// state.
		/// </summary>
		private void frmMap_Closed(object sender, System.EventArgs e)
		{
			if (chkMap.Checked)
				chkMap.Checked = false;
		}


		#endregion

		#region PROFILE - Routines

		public bool ProfileActive
		{
			get
			{
				return (frmProfile != null && !frmProfile.IsDisposed);
			}
		}

		/// <summary>
		/// Unchecks the profile toggle when its window closes, keeping the checkbox in step.
		/// </summary>
		private void frmProfile_Closed(object sender, System.EventArgs e)
		{
			if (chkProfile.Checked)
				chkProfile.Checked = false;
		}

		#endregion

		#region PICTURE - Routines

		public bool PictureActive
		{
			get
			{
				return (frmPicture != null && !frmPicture.IsDisposed);
			}
		}

		/// <summary>
		/// Unchecks the picture toggle when its window closes, keeping the checkbox in step.
		/// </summary>
		private void frmPicture_Closed(object sender, System.EventArgs e)
		{
			if (chkPicture.Checked)
				chkPicture.Checked = false;
		}

		#endregion

		#region Report / File save

		/// <summary>
		/// Print passes false and Preview passes true to the same LvTool.Print call.
		/// </summary>
		private void btnPrint_Click(object sender, System.EventArgs e)
		{
			this.LvTool.Print(false);
		}

		private void btnPreview_Click(object sender, System.EventArgs e)
		{
			this.LvTool.Print(true);
		}

		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			// Passes whether any row is selected to LvTool.Copy.
			this.LvTool.Copy((lvPoint.SelectedItems.Count > 0));
		}

		/// <summary>
		/// Offers a save dialog with an extra panel whose button opens LvTool's export properties.
		/// Only selected rows are exported when more than one is selected. It asks before
		/// overwriting, then writes the format chosen by filter index: 1 GPX, 2 KML, 3 HTML, 4 CSV,
		/// 5 text.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			ResourceManager resManager = new ResourceManager(GetType().Namespace + ".strings", Assembly.GetExecutingAssembly());

			string msg = resManager.GetString("ASK_OPEN_KML");
			this.LvTool.ExportProperties.SelectedRows = lvPoint.SelectedItems.Count > 1;

			string filter = resManager.GetString("SAVEFILE_FILTER");
			Panel panelTools = new Panel();
			panelTools.Size = new Size(50, 200);
			panelTools.BorderStyle = BorderStyle.Fixed3D;
			Button btnProperties = new Button();
			btnProperties.Dock = System.Windows.Forms.DockStyle.Bottom;
			btnProperties.Image = pictureBoxSaveAsProperties.Image;
			btnProperties.Size = new Size(32, 23);
			btnProperties.Location = new Point(0, 0);
			btnProperties.Click += new EventHandler(btnSaveAsDlgProperties_Click);
			panelTools.Controls.Add(btnProperties);
			Shared.Forms.FileDialog fileDialog = new Shared.Forms.FileDialog(this, true, panelTools, "gpx", "", filter, 1);
			if (fileDialog.ShowDialog() == DialogResult.OK)
			{
				if (File.Exists(fileDialog.FileName) &&
					MessageBox.Show(this, resManager.GetString("ASK_OVERWRITE"), "Jasta", 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					return;

				//Save
				Cursor oldCursor = Cursor.Current == null ? Cursors.Default : Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				try
				{
					switch(fileDialog.FilterIndex)
					{
						case 1:
							SaveGpx(fileDialog.FileName);
							break;
						case 2:
							SaveKml(fileDialog.FileName);
							break;
						case 3:
							LvTool.SaveHTML(fileDialog.FileName);
							break;
						case 4:
							LvTool.SaveCSV(fileDialog.FileName);
							break;
						case 5:
							LvTool.SaveText(fileDialog.FileName);
							break;
					}
				}
				catch (Exception)
				{
					throw;
				}
				finally
				{
					// The wait cursor is reset even when a save throws; the exception still
					// propagates.
					Cursor.Current = oldCursor;
				}				
				// Only KML files offer to open the result in the program registered for the file
				// type.
				if (fileDialog.FilterIndex == 2 &&
					MessageBox.Show(this, msg, fileDialog.FileName, 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					// Start the application associated with this type of file.
					ProcessStartInfo info = new ProcessStartInfo();
					info.Verb = "open";
					info.FileName = fileDialog.FileName;
					Process.Start(info);
				}
			}
			btnSave.Focus();
		}

		/// <summary>
		/// Writes the current points to a fixed KML file in the temp folder and opens it with the
		/// registered program; each call overwrites that file.
		/// </summary>
		private void btnGoogle_Click(object sender, EventArgs e)
		{
			string tmp = Path.GetTempPath();
			if (tmp.Length > 0 && tmp.EndsWith("\\") == false)
				tmp = tmp + "\\";
			tmp += "jasta_tmp.kml";

			// The selected-rows export flag is set just for this export and restored in finally.
			bool oldProps = this.LvTool.ExportProperties.SelectedRows;
			this.LvTool.ExportProperties.SelectedRows = lvPoint.SelectedItems.Count > 1;
			Cursor oldCursor = Cursor.Current == null ? Cursors.Default : Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				SaveKml(tmp);
			}
			catch (Exception) 
			{
				throw;
			}
			finally
			{
				this.LvTool.ExportProperties.SelectedRows = oldProps;
				Cursor.Current = oldCursor;
			}				

			// Start the application associated with this type of file.
			ProcessStartInfo info = new ProcessStartInfo();
			info.Verb = "open";
			info.FileName = tmp;
			Process.Start(info);
		}

		private void btnSaveAsDlgProperties_Click(object sender, EventArgs e)
		{
			this.LvTool.ShowExportProperties();
		}

		#region Gpx / Kml Export
		#region Gpx
		//Muss public sein zum Speichern von GPS-Daten
		public XmlTextWriter WriteGpxStart(string fileName)
		{
			// Opens the writer on the file and writes the gpx root with the GPX 1.0 namespace. The
			// caller adds content and must finish with WriteGpxEnd, which closes the root and the
			// file.
			XmlTextWriter xmlWriter = new XmlTextWriter(fileName, System.Text.Encoding.Default);
			xmlWriter.Formatting = Formatting.Indented;
			xmlWriter.WriteStartDocument();
			xmlWriter.WriteStartElement("gpx");
			xmlWriter.WriteAttributeString("version", "1.0");
			xmlWriter.WriteAttributeString("creator", "Jasta");
			xmlWriter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			xmlWriter.WriteAttributeString("xmlns", "http://www.topografix.com/GPX/1/0");
			xmlWriter.WriteAttributeString("xsi:schemaLocation", "http://www.topografix.com/GPX/1/0 http://www.topografix.com/GPX/1/0/gpx.xsd");

			return xmlWriter;
		}

		public void WriteGpxWaypoint(XmlTextWriter xmlWriter, GpsPoint gpsPoint)
		{
			xmlWriter.WriteStartElement("wpt");
			// Numbers use the current culture with any comma changed to ".", so a comma-decimal
			// culture still writes "48.137". Times are converted to UTC with a Z suffix.
			xmlWriter.WriteAttributeString("lat", gpsPoint.Latitude.ToString().Replace(",", "."));
			xmlWriter.WriteAttributeString("lon", gpsPoint.Longitude.ToString().Replace(",", "."));
			xmlWriter.WriteElementString("ele",  gpsPoint.Height.ToString().Replace(",", "."));
			xmlWriter.WriteElementString("time", gpsPoint.Time.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));
			xmlWriter.WriteElementString("name", gpsPoint.Name);
			// sym is written only when it is not empty.
			if (gpsPoint.Sym.Length > 0)
				xmlWriter.WriteElementString("sym", gpsPoint.Sym);
			xmlWriter.WriteEndElement();
		}

		public void WriteGpxTrackpoint(XmlTextWriter xmlWriter, GpsPoint gpsPoint)
		{
			xmlWriter.WriteStartElement("trkpt");
			xmlWriter.WriteAttributeString("lat", gpsPoint.Latitude.ToString().Replace(",", "."));
			xmlWriter.WriteAttributeString("lon", gpsPoint.Longitude.ToString().Replace(",", "."));
			xmlWriter.WriteElementString("ele",  gpsPoint.Height.ToString().Replace(",", "."));
			xmlWriter.WriteElementString("time", gpsPoint.Time.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));

			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// Closes the gpx root opened by WriteGpxStart, then flushes and closes the writer.
		/// </summary>
		public void WriteGpxEnd(XmlTextWriter xmlWriter)
		{
			xmlWriter.WriteEndElement();
			xmlWriter.WriteEndDocument();
			xmlWriter.Flush();
			xmlWriter.Close();
		}

		/// <summary>
		/// Writes the bounds, all waypoints and the track points, nesting the points by TrackNr and
		/// SegmentNr. Points in (track, segment) order (1,1), (1,1), (1,2), (2,1) give trk 1 with
		/// two trkseg and trk 2 with one.
		/// </summary>
		private void SaveGpx(string fileName)
		{
			XmlTextWriter xmlWriter = WriteGpxStart(fileName);

			//Header
			xmlWriter.WriteStartElement("bounds");
			// Bounds are those of the listed points, gathered in AddItem.
			xmlWriter.WriteAttributeString("maxlat", maxLatitude.ToString().Replace(",", "."));
			xmlWriter.WriteAttributeString("minlon", minLongitude.ToString().Replace(",", "."));
			xmlWriter.WriteAttributeString("minlat", minLatitude.ToString().Replace(",", "."));
			xmlWriter.WriteAttributeString("maxlon", maxLongitude.ToString().Replace(",", "."));
			xmlWriter.WriteEndElement();
			
			//Waypoints
			if (arWaypoint.Count > 0)
			{
				for (int i = 0; i < arWaypoint.Count; i++)
				{
					GpsPoint pt = arWaypoint[i] as GpsPoint;
					WriteGpxWaypoint(xmlWriter, pt);
				}
			}

			//Trackpoints
			if (arTrack.Count > 0)
			{
				GpsPoint ptOld = null;
				for (int i = 0; i < arTrack.Count; i++)
				{
					// With SelectedRows set, only selected rows are written; the row index equals
					// the arTrack index.
					if (!this.LvTool.ExportProperties.SelectedRows || this.lvPoint.Items[i].Selected)
					{
						GpsPoint pt = arTrack[i] as GpsPoint;
						if (ptOld == null)
						{
							xmlWriter.WriteStartElement("trk");
							// Track names come from cbTracks at TrackNr - 1, which is the order
							// OpenFile listed them in.
							xmlWriter.WriteElementString("name", cbTracks.Items[pt.TrackNr-1].ToString());
							xmlWriter.WriteStartElement("trkseg");
						}
						else
							if (ptOld.SegmentNr != pt.SegmentNr || ptOld.TrackNr != pt.TrackNr)
						{
							//New Segment
							xmlWriter.WriteEndElement();
							// A segment change closes trkseg; a track change also closes trk and
							// opens a new named one.
							if (ptOld.TrackNr != pt.TrackNr)
							{
								xmlWriter.WriteEndElement();
								xmlWriter.WriteStartElement("trk");
								xmlWriter.WriteElementString("name", cbTracks.Items[pt.TrackNr-1].ToString());
							}
							xmlWriter.WriteStartElement("trkseg");
						}

						WriteGpxTrackpoint(xmlWriter, pt);
						ptOld = pt;
					}
				}
				// Closes the last trkseg and trk, which were opened only if a point was written.
				if (ptOld != null)
				{
					xmlWriter.WriteEndElement();
					xmlWriter.WriteEndElement();
				}
			}

			WriteGpxEnd(xmlWriter);
		}

		#endregion
		#region Kml
		/// <summary>
		/// Writes a KML document with two styles, a LookAt view, a Waypoints folder and a Tracks
		/// folder holding one LineString per track. The segments of a track are joined into one
		/// line.
		/// </summary>
		private void SaveKml(string fileName)
		{
			XmlTextWriter xmlWriter = new XmlTextWriter(fileName, System.Text.Encoding.Default);
			xmlWriter.Formatting = Formatting.Indented;
			xmlWriter.WriteStartDocument();
			xmlWriter.WriteStartElement("kml");
			xmlWriter.WriteAttributeString("version", "2.0");
			xmlWriter.WriteAttributeString("creator", "Jasta");
			xmlWriter.WriteAttributeString("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
			xmlWriter.WriteAttributeString("xmlns", "http://earth.google.com/kml/2.0");

			//Header
			xmlWriter.WriteStartElement("Document");
			xmlWriter.WriteAttributeString("xmlns:xlink", "http://www.w3/org/1999/xlink");
			xmlWriter.WriteElementString("name", this.fileName);	

			//Bound-Style
			xmlWriter.WriteStartElement("Style");
			xmlWriter.WriteAttributeString("id", "waypoint");
			xmlWriter.WriteStartElement("IconStyle");
			xmlWriter.WriteStartElement("Icon");
			xmlWriter.WriteElementString("href", "root://icons/palette-3.png");
			xmlWriter.WriteElementString("y", "96");
			xmlWriter.WriteElementString("w", "32");
			xmlWriter.WriteElementString("h", "32");
			xmlWriter.WriteEndElement();//Icon
			xmlWriter.WriteEndElement();//IconStyle
			xmlWriter.WriteEndElement();//Style
			xmlWriter.WriteStartElement("Style");
			xmlWriter.WriteAttributeString("id", "track");
			xmlWriter.WriteStartElement("LineStyle");
			xmlWriter.WriteElementString("color", "ff00ffff");
			xmlWriter.WriteEndElement();//LineStyle
			xmlWriter.WriteStartElement("PolyStyle");
			xmlWriter.WriteElementString("color", "7f00ff00");
			xmlWriter.WriteEndElement();//PolyStyle
			xmlWriter.WriteEndElement();//Style
			xmlWriter.WriteStartElement("LookAt");
			// The view centre is the middle of the bounding box unless a row is selected, in which
			// case it is the first selected point; the range 25000 is fixed.
			double lon = maxLongitude + (minLongitude - maxLongitude) / 2;
			double lat = maxLatitude + (minLatitude - maxLatitude) / 2;
			if (lvPoint.SelectedItems.Count > 0)
			{
				GpsPoint pt = arTrack[lvPoint.SelectedItems[0].Index] as GpsPoint;
				lon = pt.Longitude;
				lat = pt.Latitude;
			}
			xmlWriter.WriteElementString("longitude", lon.ToString().Replace(",", "."));
			xmlWriter.WriteElementString("latitude",  lat.ToString().Replace(",", "."));
			xmlWriter.WriteElementString("range", "25000");
			xmlWriter.WriteElementString("tilt", "0");
			xmlWriter.WriteElementString("heading", "0");
			xmlWriter.WriteEndElement();//LookAt
			
			//Waypoints
			if (arWaypoint.Count > 0)
			{
				xmlWriter.WriteStartElement("Folder");
				xmlWriter.WriteAttributeString("name", "Waypoints");

				for (int i = 0; i < arWaypoint.Count; i++)
				{
					GpsPoint pt = arWaypoint[i] as GpsPoint;
					xmlWriter.WriteStartElement("Placemark");
					xmlWriter.WriteAttributeString("name", pt.Name);
					xmlWriter.WriteStartElement("TimeInstant");
					xmlWriter.WriteAttributeString("timePosition", pt.Time.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ssZ"));
					xmlWriter.WriteEndElement();
					xmlWriter.WriteElementString("styleUrl", "#waypoint");
					xmlWriter.WriteStartElement("Point");
					// Coordinates are written as longitude, latitude, height.
					xmlWriter.WriteAttributeString("coordinates", pt.Longitude.ToString().Replace(",", ".") + "," + pt.Latitude.ToString().Replace(",", ".") + "," + pt.Height.ToString().Replace(",", "."));
					xmlWriter.WriteEndElement();
					xmlWriter.WriteEndElement();//Placemark
				}
		
				xmlWriter.WriteEndElement();
			}

			//Trackpoints
			if (arTrack.Count > 0)
			{
				string detail = string.Empty;
				xmlWriter.WriteStartElement("Folder");
				xmlWriter.WriteAttributeString("name", "Tracks");

				//All Tracks
				GpsPoint ptOld = null;
				for (int i = 0; i < arTrack.Count; i++)
				{
					if (!this.LvTool.ExportProperties.SelectedRows || lvPoint.Items[i].Selected)
					{
						GpsPoint pt = arTrack[i] as GpsPoint;

						// A track change writes the gathered coordinate text and closes
						// LineString, Placemark and the track folder before the next track opens.
						if (ptOld != null && ptOld.TrackNr != pt.TrackNr)
						{
							//New Track
							xmlWriter.WriteElementString("coordinates", detail);
							xmlWriter.WriteEndElement();//LineString
							xmlWriter.WriteEndElement();//Placemark
							xmlWriter.WriteEndElement();//Folder
							detail = string.Empty;
						}

						if (ptOld == null || ptOld.TrackNr != pt.TrackNr)
						{
							//New Placemark
							xmlWriter.WriteStartElement("Folder");
							xmlWriter.WriteAttributeString("name", cbTracks.Items[pt.TrackNr-1].ToString());
							xmlWriter.WriteStartElement("Placemark");
							xmlWriter.WriteAttributeString("name", "Path");
							xmlWriter.WriteElementString("styleUrl", "#track");
							xmlWriter.WriteElementString("visibility", "1");
							xmlWriter.WriteElementString("open", "0");
							xmlWriter.WriteStartElement("LineString");
							xmlWriter.WriteElementString("extrude", "0");
							xmlWriter.WriteElementString("tessellate", "1");
							xmlWriter.WriteElementString("altitudeMode", "clampToGround");
						}

						// Each point adds "lon,lat,height" and a line break to the coordinate
						// text.
						detail += pt.Longitude.ToString().Replace(",", ".");
						detail += ",";
						detail += pt.Latitude.ToString().Replace(",", ".");
						detail += ",";
						detail += pt.Height.ToString().Replace(",", ".");
						detail += " " + Environment.NewLine;
						ptOld = pt;
					}
				}
				// Finishes the last open track.
				if (ptOld != null)
				{
					xmlWriter.WriteElementString("coordinates", detail);
					xmlWriter.WriteEndElement();//LineString
					xmlWriter.WriteEndElement();//Placemark
					xmlWriter.WriteEndElement();//Folder
				}
				xmlWriter.WriteEndElement();//Folder
			}

			//Ende
			xmlWriter.WriteEndElement();//Document
			xmlWriter.WriteEndElement();//kml
			xmlWriter.WriteEndDocument();
			xmlWriter.Flush();
			xmlWriter.Close();
		}
		#endregion
		#endregion
		#endregion

		#region Info

		/// <summary>
		/// Opens the help file named in the localized strings, with a wait cursor meanwhile.
		/// </summary>
		private void btnHelp_Click(object sender, EventArgs e)
		{
			ResourceManager resManager = new ResourceManager(GetType().Namespace + ".strings", Assembly.GetExecutingAssembly());
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			System.Windows.Forms.Help.ShowHelp(this, resManager.GetString("PATH_HELPFILE"));
			Cursor.Current = oldCursor;
		}

		private void btnInfo_Click(object sender, EventArgs e)
		{
			FrmAbout frmAbout = new FrmAbout();
			frmAbout.ShowDialog(this);
		}

		private void LastTest1()
		{
			for(int i = 1; i <= 10; i++)
			{
				LoadList();
				if(i == 10 && 
					MessageBox.Show(this, "Weitere 10","Lasttest", 
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes)
				{
					i = 0;
				}
			}
		}

		private void LastTest2()
		{
			for(int i = 1; i <= 10; i++)
			{
				FrmOpt frmOpt = new FrmOpt();
				frmOpt.Speed           = Settings.UnitSpeed;
				frmOpt.Time            = Settings.TimeFormat;
				frmOpt.Intervall       = Settings.Intervall;
				frmOpt.CalculatingModel = Settings.CalculatingModel;
				frmOpt.CalculatingTrue  = Settings.CalculatingTrue;
				frmOpt.Map              = Settings.Map;
				frmOpt.MapTopLeft       = Settings.MapTopLeft;
				frmOpt.MapBottomRight   = Settings.MapBottomRight;
				frmOpt.RemoveErrors     = Settings.RemoveErrors;
				frmOpt.DetectErrors     = Settings.DetectErrors;
				frmOpt.Show();
				Application.DoEvents();
				frmOpt.Close();
				if(i == 10 && 
					MessageBox.Show(this, "Weitere 10","Lasttest", 
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes)
				{
					i = 0;
				}
			}
		}

		#endregion

		/// <summary>
		/// Only a focused picker marks the range as user-set, so values assigned in code while
		/// another control has focus leave the flag unchanged.
		/// </summary>
		private void dateFilter_ValueChanged(object sender, EventArgs e)
		{
			if (((Control)sender).Focused)
				dateFilterValueChanged = true;
		}

	}
}
