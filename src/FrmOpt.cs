/*
 * Shows the program's options and stores them under HKEY_CURRENT_USER\Software\Jasta in the
 * registry. The constructor reads each value, or its default when the value is missing, straight
 * into the controls. The public properties then read and write those controls, so a caller always
 * sees the dialog's current state. OK writes all values back before the dialog closes. Cancel
 * writes nothing, so the next FrmOpt shows what was last saved.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Jasta
{
	/// <summary>
	/// Options dialog and store of the settings: a new FrmOpt shows the values saved by the last
	/// OK (or the defaults), and OK saves the shown values for the next start.
	/// </summary>
	public class FrmOpt : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblSpeed;
		private System.Windows.Forms.ComboBox cboSpeed;
		private System.Windows.Forms.Label lblTime;
		private System.Windows.Forms.ComboBox cboTime;
		private System.Windows.Forms.Label lblIntervall;
		private System.Windows.Forms.NumericUpDown numIntervall;
		private System.Windows.Forms.CheckBox chkRemoveSegments;
		private System.Windows.Forms.Label lblModel;
		private System.Windows.Forms.ComboBox cboModel;
		private System.Windows.Forms.CheckBox chkTrue;
		private System.Windows.Forms.Label lblDetectErrors;
		private System.Windows.Forms.NumericUpDown numDetectErrors;
		private System.Windows.Forms.CheckBox chkRemoveErrors;
		private System.Windows.Forms.Label lblMap;
		private System.Windows.Forms.TextBox edtMap;
		private System.Windows.Forms.Button btnMap;
		private System.Windows.Forms.Label lblTopLeft;
		/// <summary>
		/// The four corner values, in degrees with six decimal places, are the storage for
		/// MapTopLeft and MapBottomRight: longitude ranges over -180..180 and latitude over
		/// -90..90.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numLeft;
		private System.Windows.Forms.NumericUpDown numTop;
		private System.Windows.Forms.Label lblBottomRight;
		private System.Windows.Forms.NumericUpDown numRight;
		private System.Windows.Forms.NumericUpDown numBottom;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		// Same key as the recent-files list of FrmMain
		private const string registryPath = "Software\\Jasta";

		public FrmOpt()
		{
			// The controls must exist before the property setters below can fill them.
			InitializeComponent();
			// CreateSubKey opens the key, or makes it empty before the first save: then every
			// value takes its default (km/h, date and time, everything else off, no map).
			RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath);
			// Whole numbers are stored as DWORD values by SetValue with an int, so they come back
			// as int for these casts.
			Speed            = (UnitsSpeed)key.GetValue("Speed", (int)UnitsSpeed.KilometerPerHour);
			Time             = (TimeFormats)key.GetValue("Time", (int)TimeFormats.DateTime);
			// A stored value must lie within its control's range, 0 to 86400 here and 0 to 10 for
			// DetectErrors, or setting Value throws.
			Intervall        = (int)key.GetValue("Intervall", 0);
			// Booleans are stored as 1 or 0, and only 1 counts as on.
			RemoveSegments   = (int)key.GetValue("RemoveSegments", 0) == 1;
			CalculatingModel = (int)key.GetValue("CalculatingModel", 0);
			CalculatingTrue  = (int)key.GetValue("CalculatingTrue", 0);
			DetectErrors     = (int)key.GetValue("DetectErrors", 0);
			RemoveErrors     = (int)key.GetValue("RemoveErrors", 0) == 1;
			Map              = (string)key.GetValue("Map", "");
			// Coordinates are kept as invariant text, so a comma locale reads them back alike.
			numLeft.Value    = Convert.ToDecimal(key.GetValue("MapLeft", 0), CultureInfo.InvariantCulture);
			numTop.Value     = Convert.ToDecimal(key.GetValue("MapTop", 0), CultureInfo.InvariantCulture);
			numRight.Value   = Convert.ToDecimal(key.GetValue("MapRight", 0), CultureInfo.InvariantCulture);
			numBottom.Value  = Convert.ToDecimal(key.GetValue("MapBottom", 0), CultureInfo.InvariantCulture);
			key.Close();
		}

		public UnitsSpeed Speed
		{
			// The enum's numbers must follow the list order (m/sec, km/h, kts), because the value
			// is the selected index cast.
			get { return (UnitsSpeed)cboSpeed.SelectedIndex; }
			set { cboSpeed.SelectedIndex = (int)value; }
		}

		public TimeFormats Time
		{
			// Likewise, date and time is 0, time is 1 and time span is 2.
			get { return (TimeFormats)cboTime.SelectedIndex; }
			set { cboTime.SelectedIndex = (int)value; }
		}

		/// <summary>
		/// Gaps between recorded points longer than these seconds are filled with points at this
		/// interval; 0 fills none.
		/// </summary>
		public int Intervall
		{
			// The value is whole seconds, since the control shows no decimals.
			get { return (int)numIntervall.Value; }
			set { numIntervall.Value = value; }
		}

		public bool RemoveSegments
		{
			get { return chkRemoveSegments.Checked; }
			set { chkRemoveSegments.Checked = value; }
		}

		/// <summary>
		/// 0 sphere, 1 ellipsoid
		/// </summary>
		public int CalculatingModel
		{
			get { return cboModel.SelectedIndex; }
			set { cboModel.SelectedIndex = value; }
		}

		/// <summary>
		/// 1 adds the height difference to the distance
		/// </summary>
		public int CalculatingTrue
		{
			// Setting any value other than 1 unticks the box, and reading gives back only 0 or 1.
			get { return chkTrue.Checked ? 1 : 0; }
			set { chkTrue.Checked = value == 1; }
		}

		/// <summary>
		/// 0 off, 1 to 10 the sensitivity of the error detection
		/// </summary>
		public int DetectErrors
		{
			get { return (int)numDetectErrors.Value; }
			set { numDetectErrors.Value = value; }
		}

		public bool RemoveErrors
		{
			get { return chkRemoveErrors.Checked; }
			set { chkRemoveErrors.Checked = value; }
		}

		/// <summary>
		/// Path of the map image, "" for none
		/// </summary>
		public string Map
		{
			get { return edtMap.Text; }
			set { edtMap.Text = value; }
		}

		// X longitude, Y latitude. Via double the decimal keeps every digit of the float, so an
		// unchanged corner compares equal after the dialog.
		public PointF MapTopLeft
		{
			get { return new PointF((float)numLeft.Value, (float)numTop.Value); }
			// A value beyond the control's range, such as a longitude over 180, makes the setter
			// throw.
			set { numLeft.Value = (decimal)(double)value.X; numTop.Value = (decimal)(double)value.Y; }
		}

		public PointF MapBottomRight
		{
			get { return new PointF((float)numRight.Value, (float)numBottom.Value); }
			set { numRight.Value = (decimal)(double)value.X; numBottom.Value = (decimal)(double)value.Y; }
		}

		/// <summary>
		/// Runs on OK before the dialog closes, since the button also sets DialogResult; every
		/// value is written, even when unchanged.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath);
			key.SetValue("Speed", (int)Speed);
			key.SetValue("Time", (int)Time);
			key.SetValue("Intervall", Intervall);
			key.SetValue("RemoveSegments", RemoveSegments ? 1 : 0);
			key.SetValue("CalculatingModel", CalculatingModel);
			key.SetValue("CalculatingTrue", CalculatingTrue);
			key.SetValue("DetectErrors", DetectErrors);
			key.SetValue("RemoveErrors", RemoveErrors ? 1 : 0);
			key.SetValue("Map", Map);
			// Coordinates are written as invariant decimal text, like "13.405", which the
			// constructor reads back with Convert.ToDecimal.
			key.SetValue("MapLeft", numLeft.Value.ToString(CultureInfo.InvariantCulture));
			key.SetValue("MapTop", numTop.Value.ToString(CultureInfo.InvariantCulture));
			key.SetValue("MapRight", numRight.Value.ToString(CultureInfo.InvariantCulture));
			key.SetValue("MapBottom", numBottom.Value.ToString(CultureInfo.InvariantCulture));
			key.Close();
		}

		private void btnMap_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dlg = new OpenFileDialog();
			// The first filter lists common image types, and the second lets any file be picked.
			dlg.Filter = "Images|*.bmp;*.jpg;*.jpeg;*.gif;*.png;*.tif;*.tiff|All files|*.*";
			dlg.FileName = edtMap.Text;
			if (dlg.ShowDialog(this) == DialogResult.OK)
				edtMap.Text = dlg.FileName;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblSpeed = new System.Windows.Forms.Label();
			this.cboSpeed = new System.Windows.Forms.ComboBox();
			this.lblTime = new System.Windows.Forms.Label();
			this.cboTime = new System.Windows.Forms.ComboBox();
			this.lblIntervall = new System.Windows.Forms.Label();
			this.numIntervall = new System.Windows.Forms.NumericUpDown();
			this.chkRemoveSegments = new System.Windows.Forms.CheckBox();
			this.lblModel = new System.Windows.Forms.Label();
			this.cboModel = new System.Windows.Forms.ComboBox();
			this.chkTrue = new System.Windows.Forms.CheckBox();
			this.lblDetectErrors = new System.Windows.Forms.Label();
			this.numDetectErrors = new System.Windows.Forms.NumericUpDown();
			this.chkRemoveErrors = new System.Windows.Forms.CheckBox();
			this.lblMap = new System.Windows.Forms.Label();
			this.edtMap = new System.Windows.Forms.TextBox();
			this.btnMap = new System.Windows.Forms.Button();
			this.lblTopLeft = new System.Windows.Forms.Label();
			this.numLeft = new System.Windows.Forms.NumericUpDown();
			this.numTop = new System.Windows.Forms.NumericUpDown();
			this.lblBottomRight = new System.Windows.Forms.Label();
			this.numRight = new System.Windows.Forms.NumericUpDown();
			this.numBottom = new System.Windows.Forms.NumericUpDown();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSpeed
			// 
			this.lblSpeed.AutoSize = true;
			this.lblSpeed.Location = new System.Drawing.Point(12, 15);
			this.lblSpeed.Name = "lblSpeed";
			this.lblSpeed.Text = "Speed unit:";
			// 
			// cboSpeed
			// 
			this.cboSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSpeed.Items.AddRange(new object[] {"m/sec (m)", "km/h (km)", "kts (nm)"});
			this.cboSpeed.Location = new System.Drawing.Point(170, 12);
			this.cboSpeed.Name = "cboSpeed";
			this.cboSpeed.Size = new System.Drawing.Size(200, 21);
			// 
			// lblTime
			// 
			this.lblTime.AutoSize = true;
			this.lblTime.Location = new System.Drawing.Point(12, 42);
			this.lblTime.Name = "lblTime";
			this.lblTime.Text = "Time format:";
			// 
			// cboTime
			// 
			this.cboTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTime.Items.AddRange(new object[] {"Date and time", "Time", "Time span"});
			this.cboTime.Location = new System.Drawing.Point(170, 39);
			this.cboTime.Name = "cboTime";
			this.cboTime.Size = new System.Drawing.Size(200, 21);
			// 
			// lblIntervall
			// 
			this.lblIntervall.AutoSize = true;
			this.lblIntervall.Location = new System.Drawing.Point(12, 69);
			this.lblIntervall.Name = "lblIntervall";
			this.lblIntervall.Text = "Fill gaps every [sec] (0 = off):";
			// 
			// numIntervall
			// 
			this.numIntervall.Location = new System.Drawing.Point(170, 66);
			this.numIntervall.Maximum = new decimal(86400);
			this.numIntervall.Name = "numIntervall";
			this.numIntervall.Size = new System.Drawing.Size(80, 20);
			// 
			// chkRemoveSegments
			// 
			this.chkRemoveSegments.Location = new System.Drawing.Point(12, 92);
			this.chkRemoveSegments.Name = "chkRemoveSegments";
			this.chkRemoveSegments.Size = new System.Drawing.Size(358, 24);
			this.chkRemoveSegments.Text = "Join the segments of a track";
			// 
			// lblModel
			// 
			this.lblModel.AutoSize = true;
			this.lblModel.Location = new System.Drawing.Point(12, 125);
			this.lblModel.Name = "lblModel";
			this.lblModel.Text = "Distance model:";
			// 
			// cboModel
			// 
			this.cboModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboModel.Items.AddRange(new object[] {"Sphere", "Ellipsoid"});
			this.cboModel.Location = new System.Drawing.Point(170, 122);
			this.cboModel.Name = "cboModel";
			this.cboModel.Size = new System.Drawing.Size(200, 21);
			// 
			// chkTrue
			// 
			this.chkTrue.Location = new System.Drawing.Point(12, 148);
			this.chkTrue.Name = "chkTrue";
			this.chkTrue.Size = new System.Drawing.Size(358, 24);
			this.chkTrue.Text = "Include the height difference in distances";
			// 
			// lblDetectErrors
			// 
			this.lblDetectErrors.AutoSize = true;
			this.lblDetectErrors.Location = new System.Drawing.Point(12, 181);
			this.lblDetectErrors.Name = "lblDetectErrors";
			this.lblDetectErrors.Text = "Error detection (0 = off, 1-10):";
			// 
			// numDetectErrors
			// 
			this.numDetectErrors.Location = new System.Drawing.Point(170, 178);
			this.numDetectErrors.Maximum = new decimal(10);
			this.numDetectErrors.Name = "numDetectErrors";
			this.numDetectErrors.Size = new System.Drawing.Size(80, 20);
			// 
			// chkRemoveErrors
			// 
			this.chkRemoveErrors.Location = new System.Drawing.Point(12, 204);
			this.chkRemoveErrors.Name = "chkRemoveErrors";
			this.chkRemoveErrors.Size = new System.Drawing.Size(358, 24);
			this.chkRemoveErrors.Text = "Remove detected errors";
			// 
			// lblMap
			// 
			this.lblMap.AutoSize = true;
			this.lblMap.Location = new System.Drawing.Point(12, 237);
			this.lblMap.Name = "lblMap";
			this.lblMap.Text = "Map image:";
			// 
			// edtMap
			// 
			this.edtMap.Location = new System.Drawing.Point(90, 234);
			this.edtMap.Name = "edtMap";
			this.edtMap.Size = new System.Drawing.Size(250, 20);
			// 
			// btnMap
			// 
			this.btnMap.Location = new System.Drawing.Point(345, 233);
			this.btnMap.Name = "btnMap";
			this.btnMap.Size = new System.Drawing.Size(25, 22);
			this.btnMap.Text = "...";
			this.btnMap.Click += new System.EventHandler(this.btnMap_Click);
			// 
			// lblTopLeft
			// 
			this.lblTopLeft.AutoSize = true;
			this.lblTopLeft.Location = new System.Drawing.Point(12, 264);
			this.lblTopLeft.Name = "lblTopLeft";
			this.lblTopLeft.Text = "Top left (lon, lat):";
			// 
			// numLeft
			// 
			this.numLeft.DecimalPlaces = 6;
			this.numLeft.Location = new System.Drawing.Point(170, 261);
			this.numLeft.Maximum = new decimal(180);
			this.numLeft.Minimum = new decimal(-180);
			this.numLeft.Name = "numLeft";
			this.numLeft.Size = new System.Drawing.Size(97, 20);
			// 
			// numTop
			// 
			this.numTop.DecimalPlaces = 6;
			this.numTop.Location = new System.Drawing.Point(273, 261);
			this.numTop.Maximum = new decimal(90);
			this.numTop.Minimum = new decimal(-90);
			this.numTop.Name = "numTop";
			this.numTop.Size = new System.Drawing.Size(97, 20);
			// 
			// lblBottomRight
			// 
			this.lblBottomRight.AutoSize = true;
			this.lblBottomRight.Location = new System.Drawing.Point(12, 290);
			this.lblBottomRight.Name = "lblBottomRight";
			this.lblBottomRight.Text = "Bottom right (lon, lat):";
			// 
			// numRight
			// 
			this.numRight.DecimalPlaces = 6;
			this.numRight.Location = new System.Drawing.Point(170, 287);
			this.numRight.Maximum = new decimal(180);
			this.numRight.Minimum = new decimal(-180);
			this.numRight.Name = "numRight";
			this.numRight.Size = new System.Drawing.Size(97, 20);
			// 
			// numBottom
			// 
			this.numBottom.DecimalPlaces = 6;
			this.numBottom.Location = new System.Drawing.Point(273, 287);
			this.numBottom.Maximum = new decimal(90);
			this.numBottom.Minimum = new decimal(-90);
			this.numBottom.Name = "numBottom";
			this.numBottom.Size = new System.Drawing.Size(97, 20);
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(214, 322);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(295, 322);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.Text = "Cancel";
			// 
			// FrmOpt
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(382, 357);
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.lblSpeed, this.cboSpeed, this.lblTime, this.cboTime, this.lblIntervall, this.numIntervall,
				this.chkRemoveSegments, this.lblModel, this.cboModel, this.chkTrue, this.lblDetectErrors,
				this.numDetectErrors, this.chkRemoveErrors, this.lblMap, this.edtMap, this.btnMap,
				this.lblTopLeft, this.numLeft, this.numTop, this.lblBottomRight, this.numRight, this.numBottom,
				this.btnOK, this.btnCancel});
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmOpt";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
