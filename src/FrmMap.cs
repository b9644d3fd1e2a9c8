/*
 * Shows a scrollable map image with a GPS track, waypoints and a mark, and lets the user zoom,
 * pick a mouse mode, recolour the track and export the visible area. Callers load a map with its
 * corner coordinates, then a track and waypoints. The MapImage pic draws them and converts between
 * pixels and coordinates, while the MapPanel panelMap hosts it and scrolls. The designer texts of
 * the two status bar panels are kept as format strings that mouse moves and scale changes fill in.
 * Save and copy both build a bitmap of the visible client area with the same overlays.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jasta
{
	public class FrmMap : System.Windows.Forms.Form
	{
		private Jasta.MapImage pic;
		private Jasta.MapPanel panelMap;
		private System.Windows.Forms.Button btnScaleM;
		private System.Windows.Forms.Button btnScaleP;
		private System.Windows.Forms.Button btnScaleOrg;
		/// <summary>
		/// Designer text of the coordinate panel, used in pic_MouseMove as a composite format
		/// string with eight arguments.
		/// </summary>
		private string fmtStatusBarPanelCoord = "";
		/// <summary>
		/// Designer text of the scale panel, used as a format string whose only argument is the
		/// current MapScale.
		/// </summary>
		private string fmtStatusBarPanelScale = "";
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.Button btnSave;
		private System.Windows.Forms.StatusBarPanel sbPanelScale;
		private System.Windows.Forms.StatusBarPanel sbPanelCoord;
		private System.Windows.Forms.CheckBox chkMark;
		private System.Windows.Forms.Button btnCopy;
		private System.Windows.Forms.CheckBox chkWaypoint;
		private System.Windows.Forms.CheckBox checkFindPos;
		private System.Windows.Forms.CheckBox checkMeasure;
		private System.Windows.Forms.Button btnColor;
		private System.ComponentModel.IContainer components;

		public FrmMap()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Each pattern is read before its panel is cleared, so the panels start empty but the
			// formats survive for later string.Format calls.
			this.fmtStatusBarPanelScale = this.sbPanelScale.Text;
			this.sbPanelScale.Text = "";
			this.fmtStatusBarPanelCoord = this.sbPanelCoord.Text;
			this.sbPanelCoord.Text = "";
		}
		/// <summary>
		/// The corner points hold longitude in X and latitude in Y, as IsPointOnMap compares them.
		/// DoEvents lets the status bar show the loading text before the blocking load, and
		/// UpdateScaleGui then sets the zoom buttons for the new image.
		/// </summary>
		public void LoadMap( string path, PointF coordTopLeft, PointF coordBottomRight)
		{
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			this.sbPanelCoord.Text = "Loading " + path + "...";
			Application.DoEvents();
			this.pic.LoadMap( path, coordTopLeft, coordBottomRight);
			this.sbPanelCoord.Text = "";
			this.UpdateScaleGui();
			Cursor.Current = oldCursor;
		}
		/// <summary>
		/// Every item must be a GpsPoint for the casts. An empty list only reaches pic.LoadTrack,
		/// while a non-empty one scrolls to its first point if that point is out of view.
		/// </summary>
		public void LoadTrack( ArrayList arTrack )
		{
			pic.LoadTrack( arTrack );
			if(arTrack.Count>0 && !IsPointVisible((GpsPoint)arTrack[0] ) )
			{
				ScrollTo((GpsPoint)arTrack[0] );
			}
		}

		public void LoadWaypoints( ArrayList arPoint )
		{
			pic.LoadWaypoints( arPoint );
		}
		/// <summary>
		/// Setting null clears the mark without scrolling; any other point is scrolled into view
		/// when it is hidden.
		/// </summary>
		public GpsPoint Mark
		{
			get{  return pic.Mark;}
			set
			{ 
				pic.Mark = value;
				if( value!=null && !IsPointVisible(value))
				{
					ScrollTo( value);
				}
			}
		}
		/// <summary>
		/// When GetTrackPointAt returns null for the index, the current mark stays as it is.
		/// </summary>
		public void MarkTrackPosition(int idx )
		{
			GpsPoint pt = pic.GetTrackPointAt( idx );
			if(pt!=null)
				this.Mark = pt;
		}
		/// <summary>
		/// A point outside the map's coordinate bounds is ignored, so the panel never scrolls
		/// toward a pixel beyond the image.
		/// </summary>
		public void ScrollTo(GpsPoint gpsPoint )
		{
			if(IsPointOnMap(gpsPoint)) // bild gross genug?
			{
				Point ptScroll = pic.GpsToPoint( gpsPoint.Longitude, gpsPoint.Latitude);
				this.panelMap.ScrollToPoint( ptScroll);
			}
		}
		/// <summary>
		/// This only converts to a pixel and asks the panel; it does not check whether the point
		/// lies on the map.
		/// </summary>
		public bool IsPointVisible( GpsPoint gpsPoint)
		{
			Point ptScroll = pic.GpsToPoint( gpsPoint.Longitude, gpsPoint.Latitude);
			return this.panelMap.IsPointVisible( ptScroll);
		}
		/// <summary>
		/// Bounds are inclusive; longitude grows to the right and latitude shrinks downward.
		/// Example: top-left (8.0, 48.0) and bottom-right (9.0, 47.0) accept longitude 8.5 with
		/// latitude 47.5, but reject latitude 48.2.
		/// </summary>
		public bool IsPointOnMap(GpsPoint gpsPoint)
		{
			return (gpsPoint.Longitude>=this.pic.CoordTopLeft.X && 
				gpsPoint.Longitude<=this.pic.CoordBottomRight.X &&
				gpsPoint.Latitude<=this.pic.CoordTopLeft.Y &&
				gpsPoint.Latitude>=this.pic.CoordBottomRight.Y		);
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (FrmMap));
			this.pic = new Jasta.MapImage();
			this.panelMap = new Jasta.MapPanel();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.sbPanelScale = new System.Windows.Forms.StatusBarPanel();
			this.sbPanelCoord = new System.Windows.Forms.StatusBarPanel();
			this.btnScaleM = new System.Windows.Forms.Button();
			this.btnScaleP = new System.Windows.Forms.Button();
			this.btnScaleOrg = new System.Windows.Forms.Button();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.btnSave = new System.Windows.Forms.Button();
			this.chkMark = new System.Windows.Forms.CheckBox();
			this.btnCopy = new System.Windows.Forms.Button();
			this.chkWaypoint = new System.Windows.Forms.CheckBox();
			this.checkFindPos = new System.Windows.Forms.CheckBox();
			this.checkMeasure = new System.Windows.Forms.CheckBox();
			this.btnColor = new System.Windows.Forms.Button();
			this.panelMap.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelScale)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelCoord)).BeginInit();
			this.SuspendLayout();
			// 
			// pic
			// 
			this.pic.AccessibleDescription = resources.GetString("pic.AccessibleDescription");
			this.pic.AccessibleName = resources.GetString("pic.AccessibleName");
			this.pic.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pic.Anchor")));
			this.pic.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pic.BackgroundImage")));
			this.pic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pic.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pic.Dock")));
			this.pic.Enabled = ((bool)(resources.GetObject("pic.Enabled")));
			this.pic.Font = ((System.Drawing.Font)(resources.GetObject("pic.Font")));
			this.pic.Image = ((System.Drawing.Image)(resources.GetObject("pic.Image")));
			this.pic.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pic.ImeMode")));
			this.pic.Location = ((System.Drawing.Point)(resources.GetObject("pic.Location")));
			this.pic.MapScale = 100;
			this.pic.Name = "pic";
			this.pic.PaintMarkCross = true;
			this.pic.PaintWaypointFlag = true;
			this.pic.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pic.RightToLeft")));
			this.pic.Size = ((System.Drawing.Size)(resources.GetObject("pic.Size")));
			this.pic.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pic.SizeMode")));
			this.pic.TabIndex = ((int)(resources.GetObject("pic.TabIndex")));
			this.pic.TabStop = false;
			this.pic.Text = resources.GetString("pic.Text");
			this.toolTip.SetToolTip(this.pic, resources.GetString("pic.ToolTip"));
			this.pic.Visible = ((bool)(resources.GetObject("pic.Visible")));
			this.pic.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pic_MouseMove);
			// 
			// panelMap
			// 
			this.panelMap.AccessibleDescription = resources.GetString("panelMap.AccessibleDescription");
			this.panelMap.AccessibleName = resources.GetString("panelMap.AccessibleName");
			this.panelMap.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelMap.Anchor")));
			this.panelMap.AutoScroll = ((bool)(resources.GetObject("panelMap.AutoScroll")));
			this.panelMap.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelMap.AutoScrollMargin")));
			this.panelMap.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelMap.AutoScrollMinSize")));
			this.panelMap.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelMap.BackgroundImage")));
			this.panelMap.Controls.Add(this.pic);
			this.panelMap.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelMap.Dock")));
			this.panelMap.Enabled = ((bool)(resources.GetObject("panelMap.Enabled")));
			this.panelMap.Font = ((System.Drawing.Font)(resources.GetObject("panelMap.Font")));
			this.panelMap.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelMap.ImeMode")));
			this.panelMap.Location = ((System.Drawing.Point)(resources.GetObject("panelMap.Location")));
			this.panelMap.Name = "panelMap";
			this.panelMap.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelMap.RightToLeft")));
			this.panelMap.Size = ((System.Drawing.Size)(resources.GetObject("panelMap.Size")));
			this.panelMap.TabIndex = ((int)(resources.GetObject("panelMap.TabIndex")));
			this.panelMap.Text = resources.GetString("panelMap.Text");
			this.toolTip.SetToolTip(this.panelMap, resources.GetString("panelMap.ToolTip"));
			this.panelMap.Visible = ((bool)(resources.GetObject("panelMap.Visible")));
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
																						 this.sbPanelScale,
																						 this.sbPanelCoord});
			this.statusBar.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("statusBar.RightToLeft")));
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = ((System.Drawing.Size)(resources.GetObject("statusBar.Size")));
			this.statusBar.TabIndex = ((int)(resources.GetObject("statusBar.TabIndex")));
			this.statusBar.Text = resources.GetString("statusBar.Text");
			this.toolTip.SetToolTip(this.statusBar, resources.GetString("statusBar.ToolTip"));
			this.statusBar.Visible = ((bool)(resources.GetObject("statusBar.Visible")));
			// 
			// sbPanelScale
			// 
			this.sbPanelScale.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbPanelScale.Alignment")));
			this.sbPanelScale.Icon = ((System.Drawing.Icon)(resources.GetObject("sbPanelScale.Icon")));
			this.sbPanelScale.MinWidth = ((int)(resources.GetObject("sbPanelScale.MinWidth")));
			this.sbPanelScale.Text = resources.GetString("sbPanelScale.Text");
			this.sbPanelScale.ToolTipText = resources.GetString("sbPanelScale.ToolTipText");
			this.sbPanelScale.Width = ((int)(resources.GetObject("sbPanelScale.Width")));
			// 
			// sbPanelCoord
			// 
			this.sbPanelCoord.Alignment = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("sbPanelCoord.Alignment")));
			this.sbPanelCoord.Icon = ((System.Drawing.Icon)(resources.GetObject("sbPanelCoord.Icon")));
			this.sbPanelCoord.MinWidth = ((int)(resources.GetObject("sbPanelCoord.MinWidth")));
			this.sbPanelCoord.Text = resources.GetString("sbPanelCoord.Text");
			this.sbPanelCoord.ToolTipText = resources.GetString("sbPanelCoord.ToolTipText");
			this.sbPanelCoord.Width = ((int)(resources.GetObject("sbPanelCoord.Width")));
			// 
			// btnScaleM
			// 
			this.btnScaleM.AccessibleDescription = resources.GetString("btnScaleM.AccessibleDescription");
			this.btnScaleM.AccessibleName = resources.GetString("btnScaleM.AccessibleName");
			this.btnScaleM.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnScaleM.Anchor")));
			this.btnScaleM.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScaleM.BackgroundImage")));
			this.btnScaleM.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnScaleM.Dock")));
			this.btnScaleM.Enabled = ((bool)(resources.GetObject("btnScaleM.Enabled")));
			this.btnScaleM.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnScaleM.FlatStyle")));
			this.btnScaleM.Font = ((System.Drawing.Font)(resources.GetObject("btnScaleM.Font")));
			this.btnScaleM.Image = ((System.Drawing.Image)(resources.GetObject("btnScaleM.Image")));
			this.btnScaleM.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnScaleM.ImageAlign")));
			this.btnScaleM.ImageIndex = ((int)(resources.GetObject("btnScaleM.ImageIndex")));
			this.btnScaleM.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnScaleM.ImeMode")));
			this.btnScaleM.Location = ((System.Drawing.Point)(resources.GetObject("btnScaleM.Location")));
			this.btnScaleM.Name = "btnScaleM";
			this.btnScaleM.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnScaleM.RightToLeft")));
			this.btnScaleM.Size = ((System.Drawing.Size)(resources.GetObject("btnScaleM.Size")));
			this.btnScaleM.TabIndex = ((int)(resources.GetObject("btnScaleM.TabIndex")));
			this.btnScaleM.Text = resources.GetString("btnScaleM.Text");
			this.btnScaleM.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnScaleM.TextAlign")));
			this.toolTip.SetToolTip(this.btnScaleM, resources.GetString("btnScaleM.ToolTip"));
			this.btnScaleM.Visible = ((bool)(resources.GetObject("btnScaleM.Visible")));
			this.btnScaleM.Click += new System.EventHandler(this.btnScaleM_Click);
			// 
			// btnScaleP
			// 
			this.btnScaleP.AccessibleDescription = resources.GetString("btnScaleP.AccessibleDescription");
			this.btnScaleP.AccessibleName = resources.GetString("btnScaleP.AccessibleName");
			this.btnScaleP.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnScaleP.Anchor")));
			this.btnScaleP.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScaleP.BackgroundImage")));
			this.btnScaleP.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnScaleP.Dock")));
			this.btnScaleP.Enabled = ((bool)(resources.GetObject("btnScaleP.Enabled")));
			this.btnScaleP.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnScaleP.FlatStyle")));
			this.btnScaleP.Font = ((System.Drawing.Font)(resources.GetObject("btnScaleP.Font")));
			this.btnScaleP.Image = ((System.Drawing.Image)(resources.GetObject("btnScaleP.Image")));
			this.btnScaleP.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnScaleP.ImageAlign")));
			this.btnScaleP.ImageIndex = ((int)(resources.GetObject("btnScaleP.ImageIndex")));
			this.btnScaleP.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnScaleP.ImeMode")));
			this.btnScaleP.Location = ((System.Drawing.Point)(resources.GetObject("btnScaleP.Location")));
			this.btnScaleP.Name = "btnScaleP";
			this.btnScaleP.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnScaleP.RightToLeft")));
			this.btnScaleP.Size = ((System.Drawing.Size)(resources.GetObject("btnScaleP.Size")));
			this.btnScaleP.TabIndex = ((int)(resources.GetObject("btnScaleP.TabIndex")));
			this.btnScaleP.Text = resources.GetString("btnScaleP.Text");
			this.btnScaleP.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnScaleP.TextAlign")));
			this.toolTip.SetToolTip(this.btnScaleP, resources.GetString("btnScaleP.ToolTip"));
			this.btnScaleP.Visible = ((bool)(resources.GetObject("btnScaleP.Visible")));
			this.btnScaleP.Click += new System.EventHandler(this.btnScaleP_Click);
			// 
			// btnScaleOrg
			// 
			this.btnScaleOrg.AccessibleDescription = resources.GetString("btnScaleOrg.AccessibleDescription");
			this.btnScaleOrg.AccessibleName = resources.GetString("btnScaleOrg.AccessibleName");
			this.btnScaleOrg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnScaleOrg.Anchor")));
			this.btnScaleOrg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnScaleOrg.BackgroundImage")));
			this.btnScaleOrg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnScaleOrg.Dock")));
			this.btnScaleOrg.Enabled = ((bool)(resources.GetObject("btnScaleOrg.Enabled")));
			this.btnScaleOrg.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnScaleOrg.FlatStyle")));
			this.btnScaleOrg.Font = ((System.Drawing.Font)(resources.GetObject("btnScaleOrg.Font")));
			this.btnScaleOrg.Image = ((System.Drawing.Image)(resources.GetObject("btnScaleOrg.Image")));
			this.btnScaleOrg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnScaleOrg.ImageAlign")));
			this.btnScaleOrg.ImageIndex = ((int)(resources.GetObject("btnScaleOrg.ImageIndex")));
			this.btnScaleOrg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnScaleOrg.ImeMode")));
			this.btnScaleOrg.Location = ((System.Drawing.Point)(resources.GetObject("btnScaleOrg.Location")));
			this.btnScaleOrg.Name = "btnScaleOrg";
			this.btnScaleOrg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnScaleOrg.RightToLeft")));
			this.btnScaleOrg.Size = ((System.Drawing.Size)(resources.GetObject("btnScaleOrg.Size")));
			this.btnScaleOrg.TabIndex = ((int)(resources.GetObject("btnScaleOrg.TabIndex")));
			this.btnScaleOrg.Text = resources.GetString("btnScaleOrg.Text");
			this.btnScaleOrg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnScaleOrg.TextAlign")));
			this.toolTip.SetToolTip(this.btnScaleOrg, resources.GetString("btnScaleOrg.ToolTip"));
			this.btnScaleOrg.Visible = ((bool)(resources.GetObject("btnScaleOrg.Visible")));
			this.btnScaleOrg.Click += new System.EventHandler(this.btnScaleOrg_Click);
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
			// chkMark
			// 
			this.chkMark.AccessibleDescription = resources.GetString("chkMark.AccessibleDescription");
			this.chkMark.AccessibleName = resources.GetString("chkMark.AccessibleName");
			this.chkMark.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkMark.Anchor")));
			this.chkMark.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkMark.Appearance")));
			this.chkMark.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkMark.BackgroundImage")));
			this.chkMark.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMark.CheckAlign")));
			this.chkMark.Checked = true;
			this.chkMark.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkMark.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkMark.Dock")));
			this.chkMark.Enabled = ((bool)(resources.GetObject("chkMark.Enabled")));
			this.chkMark.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkMark.FlatStyle")));
			this.chkMark.Font = ((System.Drawing.Font)(resources.GetObject("chkMark.Font")));
			this.chkMark.Image = ((System.Drawing.Image)(resources.GetObject("chkMark.Image")));
			this.chkMark.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMark.ImageAlign")));
			this.chkMark.ImageIndex = ((int)(resources.GetObject("chkMark.ImageIndex")));
			this.chkMark.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkMark.ImeMode")));
			this.chkMark.Location = ((System.Drawing.Point)(resources.GetObject("chkMark.Location")));
			this.chkMark.Name = "chkMark";
			this.chkMark.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkMark.RightToLeft")));
			this.chkMark.Size = ((System.Drawing.Size)(resources.GetObject("chkMark.Size")));
			this.chkMark.TabIndex = ((int)(resources.GetObject("chkMark.TabIndex")));
			this.chkMark.Text = resources.GetString("chkMark.Text");
			this.chkMark.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkMark.TextAlign")));
			this.toolTip.SetToolTip(this.chkMark, resources.GetString("chkMark.ToolTip"));
			this.chkMark.Visible = ((bool)(resources.GetObject("chkMark.Visible")));
			this.chkMark.CheckedChanged += new System.EventHandler(this.chkMark_CheckedChanged);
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
			// chkWaypoint
			// 
			this.chkWaypoint.AccessibleDescription = resources.GetString("chkWaypoint.AccessibleDescription");
			this.chkWaypoint.AccessibleName = resources.GetString("chkWaypoint.AccessibleName");
			this.chkWaypoint.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("chkWaypoint.Anchor")));
			this.chkWaypoint.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("chkWaypoint.Appearance")));
			this.chkWaypoint.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("chkWaypoint.BackgroundImage")));
			this.chkWaypoint.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkWaypoint.CheckAlign")));
			this.chkWaypoint.Checked = true;
			this.chkWaypoint.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkWaypoint.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("chkWaypoint.Dock")));
			this.chkWaypoint.Enabled = ((bool)(resources.GetObject("chkWaypoint.Enabled")));
			this.chkWaypoint.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("chkWaypoint.FlatStyle")));
			this.chkWaypoint.Font = ((System.Drawing.Font)(resources.GetObject("chkWaypoint.Font")));
			this.chkWaypoint.Image = ((System.Drawing.Image)(resources.GetObject("chkWaypoint.Image")));
			this.chkWaypoint.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkWaypoint.ImageAlign")));
			this.chkWaypoint.ImageIndex = ((int)(resources.GetObject("chkWaypoint.ImageIndex")));
			this.chkWaypoint.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("chkWaypoint.ImeMode")));
			this.chkWaypoint.Location = ((System.Drawing.Point)(resources.GetObject("chkWaypoint.Location")));
			this.chkWaypoint.Name = "chkWaypoint";
			this.chkWaypoint.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("chkWaypoint.RightToLeft")));
			this.chkWaypoint.Size = ((System.Drawing.Size)(resources.GetObject("chkWaypoint.Size")));
			this.chkWaypoint.TabIndex = ((int)(resources.GetObject("chkWaypoint.TabIndex")));
			this.chkWaypoint.Text = resources.GetString("chkWaypoint.Text");
			this.chkWaypoint.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("chkWaypoint.TextAlign")));
			this.toolTip.SetToolTip(this.chkWaypoint, resources.GetString("chkWaypoint.ToolTip"));
			this.chkWaypoint.Visible = ((bool)(resources.GetObject("chkWaypoint.Visible")));
			this.chkWaypoint.CheckedChanged += new System.EventHandler(this.chkWaypoint_CheckedChanged);
			// 
			// checkFindPos
			// 
			this.checkFindPos.AccessibleDescription = resources.GetString("checkFindPos.AccessibleDescription");
			this.checkFindPos.AccessibleName = resources.GetString("checkFindPos.AccessibleName");
			this.checkFindPos.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkFindPos.Anchor")));
			this.checkFindPos.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkFindPos.Appearance")));
			this.checkFindPos.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkFindPos.BackgroundImage")));
			this.checkFindPos.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkFindPos.CheckAlign")));
			this.checkFindPos.Checked = true;
			this.checkFindPos.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkFindPos.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkFindPos.Dock")));
			this.checkFindPos.Enabled = ((bool)(resources.GetObject("checkFindPos.Enabled")));
			this.checkFindPos.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkFindPos.FlatStyle")));
			this.checkFindPos.Font = ((System.Drawing.Font)(resources.GetObject("checkFindPos.Font")));
			this.checkFindPos.Image = ((System.Drawing.Image)(resources.GetObject("checkFindPos.Image")));
			this.checkFindPos.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkFindPos.ImageAlign")));
			this.checkFindPos.ImageIndex = ((int)(resources.GetObject("checkFindPos.ImageIndex")));
			this.checkFindPos.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkFindPos.ImeMode")));
			this.checkFindPos.Location = ((System.Drawing.Point)(resources.GetObject("checkFindPos.Location")));
			this.checkFindPos.Name = "checkFindPos";
			this.checkFindPos.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkFindPos.RightToLeft")));
			this.checkFindPos.Size = ((System.Drawing.Size)(resources.GetObject("checkFindPos.Size")));
			this.checkFindPos.TabIndex = ((int)(resources.GetObject("checkFindPos.TabIndex")));
			this.checkFindPos.Text = resources.GetString("checkFindPos.Text");
			this.checkFindPos.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkFindPos.TextAlign")));
			this.toolTip.SetToolTip(this.checkFindPos, resources.GetString("checkFindPos.ToolTip"));
			this.checkFindPos.Visible = ((bool)(resources.GetObject("checkFindPos.Visible")));
			this.checkFindPos.CheckedChanged += new System.EventHandler(this.checkFindPos_CheckedChanged);
			// 
			// checkMeasure
			// 
			this.checkMeasure.AccessibleDescription = resources.GetString("checkMeasure.AccessibleDescription");
			this.checkMeasure.AccessibleName = resources.GetString("checkMeasure.AccessibleName");
			this.checkMeasure.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("checkMeasure.Anchor")));
			this.checkMeasure.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("checkMeasure.Appearance")));
			this.checkMeasure.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("checkMeasure.BackgroundImage")));
			this.checkMeasure.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkMeasure.CheckAlign")));
			this.checkMeasure.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("checkMeasure.Dock")));
			this.checkMeasure.Enabled = ((bool)(resources.GetObject("checkMeasure.Enabled")));
			this.checkMeasure.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("checkMeasure.FlatStyle")));
			this.checkMeasure.Font = ((System.Drawing.Font)(resources.GetObject("checkMeasure.Font")));
			this.checkMeasure.Image = ((System.Drawing.Image)(resources.GetObject("checkMeasure.Image")));
			this.checkMeasure.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkMeasure.ImageAlign")));
			this.checkMeasure.ImageIndex = ((int)(resources.GetObject("checkMeasure.ImageIndex")));
			this.checkMeasure.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("checkMeasure.ImeMode")));
			this.checkMeasure.Location = ((System.Drawing.Point)(resources.GetObject("checkMeasure.Location")));
			this.checkMeasure.Name = "checkMeasure";
			this.checkMeasure.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("checkMeasure.RightToLeft")));
			this.checkMeasure.Size = ((System.Drawing.Size)(resources.GetObject("checkMeasure.Size")));
			this.checkMeasure.TabIndex = ((int)(resources.GetObject("checkMeasure.TabIndex")));
			this.checkMeasure.Text = resources.GetString("checkMeasure.Text");
			this.checkMeasure.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("checkMeasure.TextAlign")));
			this.toolTip.SetToolTip(this.checkMeasure, resources.GetString("checkMeasure.ToolTip"));
			this.checkMeasure.Visible = ((bool)(resources.GetObject("checkMeasure.Visible")));
			this.checkMeasure.CheckedChanged += new System.EventHandler(this.checkMeasure_CheckedChanged);
			// 
			// btnColor
			// 
			this.btnColor.AccessibleDescription = resources.GetString("btnColor.AccessibleDescription");
			this.btnColor.AccessibleName = resources.GetString("btnColor.AccessibleName");
			this.btnColor.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btnColor.Anchor")));
			this.btnColor.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btnColor.BackgroundImage")));
			this.btnColor.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btnColor.Dock")));
			this.btnColor.Enabled = ((bool)(resources.GetObject("btnColor.Enabled")));
			this.btnColor.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btnColor.FlatStyle")));
			this.btnColor.Font = ((System.Drawing.Font)(resources.GetObject("btnColor.Font")));
			this.btnColor.Image = ((System.Drawing.Image)(resources.GetObject("btnColor.Image")));
			this.btnColor.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnColor.ImageAlign")));
			this.btnColor.ImageIndex = ((int)(resources.GetObject("btnColor.ImageIndex")));
			this.btnColor.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btnColor.ImeMode")));
			this.btnColor.Location = ((System.Drawing.Point)(resources.GetObject("btnColor.Location")));
			this.btnColor.Name = "btnColor";
			this.btnColor.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btnColor.RightToLeft")));
			this.btnColor.Size = ((System.Drawing.Size)(resources.GetObject("btnColor.Size")));
			this.btnColor.TabIndex = ((int)(resources.GetObject("btnColor.TabIndex")));
			this.btnColor.Text = resources.GetString("btnColor.Text");
			this.btnColor.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btnColor.TextAlign")));
			this.toolTip.SetToolTip(this.btnColor, resources.GetString("btnColor.ToolTip"));
			this.btnColor.Visible = ((bool)(resources.GetObject("btnColor.Visible")));
			this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
			// 
			// FrmMap
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.btnColor);
			this.Controls.Add(this.checkFindPos);
			this.Controls.Add(this.chkWaypoint);
			this.Controls.Add(this.chkMark);
			this.Controls.Add(this.checkMeasure);
			this.Controls.Add(this.btnCopy);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnScaleOrg);
			this.Controls.Add(this.btnScaleM);
			this.Controls.Add(this.btnScaleP);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.panelMap);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FrmMap";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			this.panelMap.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.sbPanelScale)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbPanelCoord)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		private void pic_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// X of the result is longitude and Y is latitude, matching the order the format
			// arguments use.
			PointF ptGps = pic.PointToGps(e.X, e.Y);
			// The coord format receives eight arguments: decimal latitude, decimal longitude, then
			// degrees, minutes and seconds for latitude and for longitude. Example: 47.5125 gives
			// degrees 047, minutes floor(0.5125*60)=30, seconds floor(0.5125*3600 % 60)=45, and
			// -47.5125 gives -047, 30 and 45.
			this.sbPanelCoord.Text = string.Format(	this.fmtStatusBarPanelCoord, 
				ptGps.Y.ToString("000.00000"), 
				ptGps.X.ToString("000.00000"),
				(ptGps.Y < 0 ? "-" : "") + Math.Floor(Math.Abs(ptGps.Y)).ToString("000"),
				Math.Floor((Math.Abs(ptGps.Y) - Math.Floor(Math.Abs(ptGps.Y)))*60).ToString("00"),
				Math.Floor((Math.Abs(ptGps.Y) - Math.Floor(Math.Abs(ptGps.Y)))*3600%60).ToString("00"),
				(ptGps.X < 0 ? "-" : "") + Math.Floor(Math.Abs(ptGps.X)).ToString("000"),
				Math.Floor((Math.Abs(ptGps.X) - Math.Floor(Math.Abs(ptGps.X)))*60).ToString("00"),
				Math.Floor((Math.Abs(ptGps.X) - Math.Floor(Math.Abs(ptGps.X)))*3600%60).ToString("00"));
		}
		/// <summary>
		/// Zoom in is offered below 400% and only while both image sides are under 2000 pixels,
		/// zoom out above 5%, and reset whenever the scale is not 100%. With no image, every zoom
		/// button is disabled.
		/// </summary>
		private void UpdateScaleGui()
		{
			this.btnScaleP.Enabled = (this.pic.Image != null && this.pic.MapScale < 400 && this.pic.Image.Width < 2000 && this.pic.Image.Height < 2000);
			this.btnScaleOrg.Enabled = (this.pic.Image != null && this.pic.MapScale != 100);						
			this.btnScaleM.Enabled = (this.pic.Image != null && this.pic.MapScale > 5);						
			this.sbPanelScale.Text = string.Format(	this.fmtStatusBarPanelScale, this.pic.MapScale.ToString());
		}
		/// <summary>
		/// Relies on the button being disabled when no image is loaded, since pic.Image is read
		/// unchecked. Doubling runs 100, 200, 400; for an image of 2000 pixels or more, a scale of
		/// 100 or above snaps to 100 instead.
		/// </summary>
		private void btnScaleP_Click(object sender, System.EventArgs e)
		{
			if(this.pic.MapScale<400)
			{
				if(this.pic.Image.Width<2000 && this.pic.Image.Height<2000)
				{this.pic.MapScale *=2;}
				else
				{
					if(this.pic.MapScale > 99)
						this.pic.MapScale = 100;
					
				}
			}
			this.UpdateScaleGui();
			
		}

		/// <summary>
		/// Integer halving truncates: 100 gives 50, 25, 12, 6, 3, and doubling back from 3 yields
		/// 6, 12, 24 rather than the earlier values.
		/// </summary>
		private void btnScaleM_Click(object sender, System.EventArgs e)
		{
			if(this.pic.MapScale>5)
			{this.pic.MapScale /=2;	}
			this.UpdateScaleGui();
		}
	
		/// <summary>
		/// Restores 100%, and UpdateScaleGui then sets the buttons and the scale text from the
		/// format pattern.
		/// </summary>
		private void btnScaleOrg_Click(object sender, System.EventArgs e)
		{
			this.pic.MapScale  = 100;
			this.btnScaleOrg.Enabled = (this.pic.MapScale != 100);
			this.sbPanelScale.Text = "Scale " + this.pic.MapScale.ToString() + "%";
			this.UpdateScaleGui();
		}

		/// <summary>
		/// Invalidate repaints the map with the new setting; save and copy read the checkbox
		/// directly.
		/// </summary>
		private void chkMark_CheckedChanged(object sender, System.EventArgs e)
		{
			this.pic.PaintMarkCross = chkMark.Checked;
			this.pic.Invalidate();
		}

		/// <summary>
		/// Same pattern as the mark checkbox, for the waypoint flags.
		/// </summary>
		private void chkWaypoint_CheckedChanged(object sender, System.EventArgs e)
		{
			this.pic.PaintWaypointFlag = this.chkWaypoint.Checked;
			this.pic.Invalidate();
		}

		/// <summary>
		/// Acting only while this box has focus lets the user's click switch the mode, while the
		/// code-driven change to the other box fires its handler without effect. Forcing Checked
		/// true keeps the two boxes working as a pair in which exactly one stays checked.
		/// </summary>
		private void checkMeasure_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.checkMeasure.Focused)
			{
				this.pic.SetMouseMode(MapImage.MouseMode.measureDistance);
				this.checkMeasure.Checked = true;
				this.checkFindPos.Checked = false;
			}
		}

		/// <summary>
		/// Mirror of checkMeasure_CheckedChanged for the track point search mode.
		/// </summary>
		private void checkFindPos_CheckedChanged(object sender, System.EventArgs e)
		{
			if(this.checkFindPos.Focused)
			{
				this.pic.SetMouseMode(MapImage.MouseMode.findTrackPoint);
				this.checkFindPos.Checked = true;
				this.checkMeasure.Checked = false;
			}
		}

		/// <summary>
		/// DisplayRectangle.X and Y are zero or negative once scrolled, so their negation is the
		/// scroll offset in image pixels. Example: scrolled 300 right and 120 down gives (-300,
		/// -120), and the visible area starts at pixel (300, 120).
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			if(this.pic.Image==null)
				return;
			// area to save
			PointF ptTopLeft = pic.PointToGps(
				-this.panelMap.DisplayRectangle.X, 
				-this.panelMap.DisplayRectangle.Y);
			PointF ptBottomRight = pic.PointToGps(
				-this.panelMap.DisplayRectangle.X + this.panelMap.ClientSize.Width, 
				-this.panelMap.DisplayRectangle.Y + this.panelMap.ClientSize.Height);

			// Displays a SaveFileDialog so the user can save the image
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.InitialDirectory = Environment.CurrentDirectory;
			saveFileDialog.RestoreDirectory = true; 
			saveFileDialog.Filter = 
				  "JPG files (*.jpg)|*.jpg|GIF files (*.gif)|*.gif|PNG files (*.png)|*.png"+
				"|BMP files (*.bmp)|*.bmp|TIFF files (*.tiff)|*.tiff|WMF files (*.wmf)|*.wmf";
			saveFileDialog.FilterIndex = 1;
			// The suggested name lists latitude and longitude of the top-left corner, then of the
			// bottom-right corner, each with six decimals.
			saveFileDialog.FileName = ptTopLeft.Y.ToString("0.000000") + " " +
				ptTopLeft.X.ToString( "0.000000") + " to " +
				ptBottomRight.Y.ToString( "0.000000" ) + " " +
				ptBottomRight.X.ToString( "0.000000");
			saveFileDialog.AddExtension = true;
			saveFileDialog.RestoreDirectory = true;
            
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				System.Drawing.Imaging.ImageFormat formatImage = 
					System.Drawing.Imaging.ImageFormat.Jpeg;
				// FilterIndex is 1-based in the order of the Filter entries; JPEG stays the format
				// for any other value.
				switch( saveFileDialog.FilterIndex)
				{
					case 1:
						formatImage = System.Drawing.Imaging.ImageFormat.Jpeg;
						break;
					case 2:
						formatImage = System.Drawing.Imaging.ImageFormat.Gif;
						break;
					case 3:
						formatImage = System.Drawing.Imaging.ImageFormat.Png;
						break;
					case 4:
						formatImage = System.Drawing.Imaging.ImageFormat.Bmp;
						break;
					case 5:
						formatImage = System.Drawing.Imaging.ImageFormat.Tiff;
						break;
					case 6:
						formatImage = System.Drawing.Imaging.ImageFormat.Wmf;
						break;
				}
				// The bitmap matches the panel's client size, and DrawImage copies the image
				// region starting at the scroll offset. The same DisplayRectangle origin goes to
				// each paint call.
				System.Drawing.Bitmap imageOut = new System.Drawing.Bitmap(
					this.panelMap.ClientSize.Width, this.panelMap.ClientSize.Height);
				System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(imageOut);
			
				// Copy from image
				g.DrawImage(
					this.pic.Image,
					new System.Drawing.Rectangle(0,0, imageOut.Width, imageOut.Height),
					-this.panelMap.DisplayRectangle.X,
					-this.panelMap.DisplayRectangle.Y,
					imageOut.Width, 
					imageOut.Height,
					GraphicsUnit.Pixel);
				// Draw Track
				pic.PaintTrack(
					g,
					new System.Drawing.Point(
					this.panelMap.DisplayRectangle.X,
					this.panelMap.DisplayRectangle.Y));
				// Draw mark flag
				if(this.chkMark.Checked)
					pic.PaintMark(
						g,
						new System.Drawing.Point(
						this.panelMap.DisplayRectangle.X,
						this.panelMap.DisplayRectangle.Y));
				// Draw waypoint flag
				if(this.chkWaypoint.Checked)
					pic.PaintWaypoints(
						g,
						new System.Drawing.Point(
						this.panelMap.DisplayRectangle.X,
						this.panelMap.DisplayRectangle.Y));
				// The Graphics is released before saving, and the finally block disposes the
				// bitmap even when Save throws.
				g.Dispose();
				// save result
				try
				{
					imageOut.Save(saveFileDialog.FileName, formatImage );
				}
				finally
				{
					imageOut.Dispose();
				}
			}
		}

		/// <summary>
		/// Builds the same composite as btnSave_Click and puts it on the clipboard instead of a
		/// file.
		/// </summary>
		private void btnCopy_Click(object sender, System.EventArgs e)
		{
			if(this.pic.Image==null)
				return;
			// Create new image
			System.Drawing.Bitmap imageOut = new System.Drawing.Bitmap(
				this.panelMap.ClientSize.Width, 
				this.panelMap.ClientSize.Height);
			// Graphics for new image
			System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(imageOut);
			
			// Copy from image
			g.DrawImage(
				this.pic.Image,
				new System.Drawing.Rectangle(0,0, imageOut.Width, imageOut.Height),
				-this.panelMap.DisplayRectangle.X,
				-this.panelMap.DisplayRectangle.Y,
				imageOut.Width, 
				imageOut.Height,
				GraphicsUnit.Pixel);
			// Draw Track
			pic.PaintTrack(
				g,
				new System.Drawing.Point(
				this.panelMap.DisplayRectangle.X,
				this.panelMap.DisplayRectangle.Y));
			// Draw mark flag
			if(this.chkMark.Checked)
				pic.PaintMark(
					g,
					new System.Drawing.Point(
					this.panelMap.DisplayRectangle.X,
					this.panelMap.DisplayRectangle.Y));
			// Draw waypoint flag
			if(this.chkWaypoint.Checked)
				pic.PaintWaypoints(
					g,
					new System.Drawing.Point(
					this.panelMap.DisplayRectangle.X,
					this.panelMap.DisplayRectangle.Y));
			g.Dispose();
			// copy to clipboard
			DataObject oData = new DataObject();
			// The bitmap is put on the clipboard and the data object is asked to stay after the
			// application exits; the clipboard may read the bitmap later, so it is not disposed.
			oData.SetData(System.Windows.Forms.DataFormats.Bitmap, false, imageOut);
			Clipboard.SetDataObject( oData, true);
		}

		/// <summary>
		/// The basic palette alone is offered; the chosen colour is stored as the segment colour,
		/// and the track colour is derived from it with a brightness factor of 1.5 before the map
		/// repaints.
		/// </summary>
		private void btnColor_Click(object sender, System.EventArgs e)
		{
			ColorDialog colors = new ColorDialog();
			colors.AllowFullOpen = false;
			colors.Color = FrmMain.Settings.DrawTrackSegmentColor;
			if( colors.ShowDialog() == DialogResult.OK) 
			{
				FrmMain.Settings.DrawTrackSegmentColor = colors.Color;
				FrmMain.Settings.DrawTrackColor = 
					ColorHSL.ModifyBrightness( colors.Color, 1.5);
				this.pic.Invalidate();
			}

		}
	}
}
