/*
 * A dialog for calculating the distance and average speed between two timed positions, plus a
 * converter between decimal degrees and degree/minute/second form. Each edit of a coordinate,
 * height, time or earth-model choice calls Calculate, which reparses every input and rewrites the
 * distance and speed boxes. The static helpers do the maths and can be called without the form.
 * The converter's two handlers write into each other's boxes and use a pair of flags to stop that
 * from looping. The unit fields decide which unit the results are computed in and which unit tags
 * the labels show.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Jasta
{
	/// <summary>
	/// Application calculator
	/// </summary>
	public class FrmCalc : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.TextBox edtLat1;
		private System.Windows.Forms.TextBox edtLon1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox edtLon2;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox edtLat2;
		private System.Windows.Forms.TextBox edtDist;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.DateTimePicker time1;
		private System.Windows.Forms.DateTimePicker time2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox edtSpeed;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton rbSphere;
		private System.Windows.Forms.RadioButton rbEllipsoid;
		private System.Windows.Forms.TextBox edtHeight1;
		private System.Windows.Forms.TextBox edtHeight2;
		private System.Windows.Forms.Label lblDistance;
		private System.Windows.Forms.Label lblSpeed;
		private System.Windows.Forms.Label lblHeight1;
		private System.Windows.Forms.Label lblHeight2;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Label lblLatConvDeg;
		private System.Windows.Forms.Label lblLatConvMin;
		private System.Windows.Forms.Label lblLatConvSec;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox edtConvGeoDeg;
		private System.Windows.Forms.TextBox edtConvGeoMin;
		private System.Windows.Forms.TextBox edtConvGeoSec;
		private System.Windows.Forms.TextBox edtConvDec;
		private System.Windows.Forms.ErrorProvider errorProvider;
		//
		// Misc
		//
		private UnitsLength unitLength = UnitsLength.Kilometer;
		/// <summary>
		/// The default unit fields match the default speed unit, because Speed divides a distance
		/// by hours. SetUnits can replace all three.
		/// </summary>
		private UnitsTime unitTime = UnitsTime.Hour;
		private UnitsSpeed unitSpeed = UnitsSpeed.KilometerPerHour;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays false until OnLoad runs, so Escape cannot close the form while it is still being
		/// built.
		/// </summary>
		protected bool loaded = false;
		/// <summary>
		/// Set while edtConvGeo_TextChanged writes edtConvDec, so edtConvDec_TextChanged ignores
		/// the TextChanged events that write causes.
		/// </summary>
		private bool set_edtConvDec = false;
		/// <summary>
		/// The same guard in the other direction: set while edtConvDec_TextChanged fills the three
		/// degree/minute/second boxes.
		/// </summary>
		private bool set_edtConvGeo = false;

		public FrmCalc(double l1, double g1, double l2, double g2, DateTime dt1, DateTime dt2)
		{
			InitializeComponent();
			//
			// Initial values
			//
			edtLat1.Text = l1.ToString();
			// Each assignment fires Value_TextChanged and so runs Calculate while the other fields
			// are still partly filled. Any parse failure in those runs is absorbed by Calculate's
			// catch.
			edtLon1.Text = g1.ToString();
			//
			edtLat2.Text = l2.ToString();
			edtLon2.Text = g2.ToString();
			//
			time1.Value = dt1;
			time2.Value = dt2;
			//
			lblHeight1.Text += " [" + JastaSettings.ToString(unitLength) + "]";
			lblHeight2.Text += " [" + JastaSettings.ToString(unitLength) + "]";
			lblDistance.Text += " [" + JastaSettings.ToString(unitLength) + "]";
			lblSpeed.Text += " [" + JastaSettings.ToString(unitSpeed) + "]";
			//
			Calculate();
		}

		/// <summary>
		/// Set units of measure
		/// </summary>
		/// <param name="unitLength"></param>
		/// <param name="unitTime"></param>
		/// <param name="unitSpeed"></param>
		public void SetUnits(UnitsLength unitLength, UnitsTime unitTime, UnitsSpeed unitSpeed)
		{
			// Brings the unit labels and the shown results to the given units.
			foreach (Label lbl in new Label[] { lblHeight1, lblHeight2, lblDistance })
				lbl.Text = lbl.Text.Replace("[" + JastaSettings.ToString(this.unitLength) + "]", "[" + JastaSettings.ToString(unitLength) + "]");
			// The labels are updated before the unit fields change, because the search text has to
			// be built from the units that are still shown.
			lblSpeed.Text = lblSpeed.Text.Replace("[" + JastaSettings.ToString(this.unitSpeed) + "]", "[" + JastaSettings.ToString(unitSpeed) + "]");
			this.unitLength = unitLength;
			this.unitTime = unitTime;
			this.unitSpeed = unitSpeed;
			// The values are recomputed in the new units, not converted. The inputs are reparsed
			// and the distance is worked out again.
			Calculate();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed disposal releases the component container. The base call always runs.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmCalc));
			this.edtLat1 = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.edtLon1 = new System.Windows.Forms.TextBox();
			this.button1 = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.edtLon2 = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.edtLat2 = new System.Windows.Forms.TextBox();
			this.edtDist = new System.Windows.Forms.TextBox();
			this.label5 = new System.Windows.Forms.Label();
			this.time1 = new System.Windows.Forms.DateTimePicker();
			this.time2 = new System.Windows.Forms.DateTimePicker();
			this.label6 = new System.Windows.Forms.Label();
			this.lblDistance = new System.Windows.Forms.Label();
			this.lblSpeed = new System.Windows.Forms.Label();
			this.edtSpeed = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblHeight1 = new System.Windows.Forms.Label();
			this.edtHeight1 = new System.Windows.Forms.TextBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblHeight2 = new System.Windows.Forms.Label();
			this.edtHeight2 = new System.Windows.Forms.TextBox();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.rbEllipsoid = new System.Windows.Forms.RadioButton();
			this.rbSphere = new System.Windows.Forms.RadioButton();
			this.edtConvGeoDeg = new System.Windows.Forms.TextBox();
			this.edtConvGeoMin = new System.Windows.Forms.TextBox();
			this.edtConvGeoSec = new System.Windows.Forms.TextBox();
			this.lblLatConvDeg = new System.Windows.Forms.Label();
			this.lblLatConvMin = new System.Windows.Forms.Label();
			this.lblLatConvSec = new System.Windows.Forms.Label();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.label8 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.edtConvDec = new System.Windows.Forms.TextBox();
			this.errorProvider = new System.Windows.Forms.ErrorProvider();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// edtLat1
			// 
			this.edtLat1.AccessibleDescription = ((string)(resources.GetObject("edtLat1.AccessibleDescription")));
			this.edtLat1.AccessibleName = ((string)(resources.GetObject("edtLat1.AccessibleName")));
			this.edtLat1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtLat1.Anchor")));
			this.edtLat1.AutoSize = ((bool)(resources.GetObject("edtLat1.AutoSize")));
			this.edtLat1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtLat1.BackgroundImage")));
			this.edtLat1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtLat1.Dock")));
			this.edtLat1.Enabled = ((bool)(resources.GetObject("edtLat1.Enabled")));
			this.errorProvider.SetError(this.edtLat1, resources.GetString("edtLat1.Error"));
			this.edtLat1.Font = ((System.Drawing.Font)(resources.GetObject("edtLat1.Font")));
			this.errorProvider.SetIconAlignment(this.edtLat1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtLat1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtLat1, ((int)(resources.GetObject("edtLat1.IconPadding"))));
			this.edtLat1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtLat1.ImeMode")));
			this.edtLat1.Location = ((System.Drawing.Point)(resources.GetObject("edtLat1.Location")));
			this.edtLat1.MaxLength = ((int)(resources.GetObject("edtLat1.MaxLength")));
			this.edtLat1.Multiline = ((bool)(resources.GetObject("edtLat1.Multiline")));
			this.edtLat1.Name = "edtLat1";
			this.edtLat1.PasswordChar = ((char)(resources.GetObject("edtLat1.PasswordChar")));
			this.edtLat1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtLat1.RightToLeft")));
			this.edtLat1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtLat1.ScrollBars")));
			this.edtLat1.Size = ((System.Drawing.Size)(resources.GetObject("edtLat1.Size")));
			this.edtLat1.TabIndex = ((int)(resources.GetObject("edtLat1.TabIndex")));
			this.edtLat1.Text = resources.GetString("edtLat1.Text");
			this.edtLat1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtLat1.TextAlign")));
			this.edtLat1.Visible = ((bool)(resources.GetObject("edtLat1.Visible")));
			this.edtLat1.WordWrap = ((bool)(resources.GetObject("edtLat1.WordWrap")));
			this.edtLat1.TextChanged += new System.EventHandler(this.Value_TextChanged);
			// 
			// label1
			// 
			this.label1.AccessibleDescription = ((string)(resources.GetObject("label1.AccessibleDescription")));
			this.label1.AccessibleName = ((string)(resources.GetObject("label1.AccessibleName")));
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
			this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
			this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
			this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
			this.errorProvider.SetError(this.label1, resources.GetString("label1.Error"));
			this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
			this.errorProvider.SetIconAlignment(this.label1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label1, ((int)(resources.GetObject("label1.IconPadding"))));
			this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
			this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
			this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
			this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
			this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
			this.label1.Name = "label1";
			this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
			this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
			this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
			this.label1.Text = resources.GetString("label1.Text");
			this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
			this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
			// 
			// label2
			// 
			this.label2.AccessibleDescription = ((string)(resources.GetObject("label2.AccessibleDescription")));
			this.label2.AccessibleName = ((string)(resources.GetObject("label2.AccessibleName")));
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label2.Anchor")));
			this.label2.AutoSize = ((bool)(resources.GetObject("label2.AutoSize")));
			this.label2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label2.Dock")));
			this.label2.Enabled = ((bool)(resources.GetObject("label2.Enabled")));
			this.errorProvider.SetError(this.label2, resources.GetString("label2.Error"));
			this.label2.Font = ((System.Drawing.Font)(resources.GetObject("label2.Font")));
			this.errorProvider.SetIconAlignment(this.label2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label2, ((int)(resources.GetObject("label2.IconPadding"))));
			this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
			this.label2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.ImageAlign")));
			this.label2.ImageIndex = ((int)(resources.GetObject("label2.ImageIndex")));
			this.label2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label2.ImeMode")));
			this.label2.Location = ((System.Drawing.Point)(resources.GetObject("label2.Location")));
			this.label2.Name = "label2";
			this.label2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label2.RightToLeft")));
			this.label2.Size = ((System.Drawing.Size)(resources.GetObject("label2.Size")));
			this.label2.TabIndex = ((int)(resources.GetObject("label2.TabIndex")));
			this.label2.Text = resources.GetString("label2.Text");
			this.label2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label2.TextAlign")));
			this.label2.Visible = ((bool)(resources.GetObject("label2.Visible")));
			// 
			// edtLon1
			// 
			this.edtLon1.AccessibleDescription = ((string)(resources.GetObject("edtLon1.AccessibleDescription")));
			this.edtLon1.AccessibleName = ((string)(resources.GetObject("edtLon1.AccessibleName")));
			this.edtLon1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtLon1.Anchor")));
			this.edtLon1.AutoSize = ((bool)(resources.GetObject("edtLon1.AutoSize")));
			this.edtLon1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtLon1.BackgroundImage")));
			this.edtLon1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtLon1.Dock")));
			this.edtLon1.Enabled = ((bool)(resources.GetObject("edtLon1.Enabled")));
			this.errorProvider.SetError(this.edtLon1, resources.GetString("edtLon1.Error"));
			this.edtLon1.Font = ((System.Drawing.Font)(resources.GetObject("edtLon1.Font")));
			this.errorProvider.SetIconAlignment(this.edtLon1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtLon1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtLon1, ((int)(resources.GetObject("edtLon1.IconPadding"))));
			this.edtLon1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtLon1.ImeMode")));
			this.edtLon1.Location = ((System.Drawing.Point)(resources.GetObject("edtLon1.Location")));
			this.edtLon1.MaxLength = ((int)(resources.GetObject("edtLon1.MaxLength")));
			this.edtLon1.Multiline = ((bool)(resources.GetObject("edtLon1.Multiline")));
			this.edtLon1.Name = "edtLon1";
			this.edtLon1.PasswordChar = ((char)(resources.GetObject("edtLon1.PasswordChar")));
			this.edtLon1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtLon1.RightToLeft")));
			this.edtLon1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtLon1.ScrollBars")));
			this.edtLon1.Size = ((System.Drawing.Size)(resources.GetObject("edtLon1.Size")));
			this.edtLon1.TabIndex = ((int)(resources.GetObject("edtLon1.TabIndex")));
			this.edtLon1.Text = resources.GetString("edtLon1.Text");
			this.edtLon1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtLon1.TextAlign")));
			this.edtLon1.Visible = ((bool)(resources.GetObject("edtLon1.Visible")));
			this.edtLon1.WordWrap = ((bool)(resources.GetObject("edtLon1.WordWrap")));
			this.edtLon1.TextChanged += new System.EventHandler(this.Value_TextChanged);
			// 
			// button1
			// 
			this.button1.AccessibleDescription = ((string)(resources.GetObject("button1.AccessibleDescription")));
			this.button1.AccessibleName = ((string)(resources.GetObject("button1.AccessibleName")));
			this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("button1.Anchor")));
			this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
			this.button1.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.button1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("button1.Dock")));
			this.button1.Enabled = ((bool)(resources.GetObject("button1.Enabled")));
			this.errorProvider.SetError(this.button1, resources.GetString("button1.Error"));
			this.button1.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("button1.FlatStyle")));
			this.button1.Font = ((System.Drawing.Font)(resources.GetObject("button1.Font")));
			this.errorProvider.SetIconAlignment(this.button1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("button1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.button1, ((int)(resources.GetObject("button1.IconPadding"))));
			this.button1.Image = ((System.Drawing.Image)(resources.GetObject("button1.Image")));
			this.button1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button1.ImageAlign")));
			this.button1.ImageIndex = ((int)(resources.GetObject("button1.ImageIndex")));
			this.button1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("button1.ImeMode")));
			this.button1.Location = ((System.Drawing.Point)(resources.GetObject("button1.Location")));
			this.button1.Name = "button1";
			this.button1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("button1.RightToLeft")));
			this.button1.Size = ((System.Drawing.Size)(resources.GetObject("button1.Size")));
			this.button1.TabIndex = ((int)(resources.GetObject("button1.TabIndex")));
			this.button1.Text = resources.GetString("button1.Text");
			this.button1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("button1.TextAlign")));
			this.button1.Visible = ((bool)(resources.GetObject("button1.Visible")));
			// 
			// label3
			// 
			this.label3.AccessibleDescription = ((string)(resources.GetObject("label3.AccessibleDescription")));
			this.label3.AccessibleName = ((string)(resources.GetObject("label3.AccessibleName")));
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label3.Anchor")));
			this.label3.AutoSize = ((bool)(resources.GetObject("label3.AutoSize")));
			this.label3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label3.Dock")));
			this.label3.Enabled = ((bool)(resources.GetObject("label3.Enabled")));
			this.errorProvider.SetError(this.label3, resources.GetString("label3.Error"));
			this.label3.Font = ((System.Drawing.Font)(resources.GetObject("label3.Font")));
			this.errorProvider.SetIconAlignment(this.label3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label3, ((int)(resources.GetObject("label3.IconPadding"))));
			this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
			this.label3.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.ImageAlign")));
			this.label3.ImageIndex = ((int)(resources.GetObject("label3.ImageIndex")));
			this.label3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label3.ImeMode")));
			this.label3.Location = ((System.Drawing.Point)(resources.GetObject("label3.Location")));
			this.label3.Name = "label3";
			this.label3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label3.RightToLeft")));
			this.label3.Size = ((System.Drawing.Size)(resources.GetObject("label3.Size")));
			this.label3.TabIndex = ((int)(resources.GetObject("label3.TabIndex")));
			this.label3.Text = resources.GetString("label3.Text");
			this.label3.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label3.TextAlign")));
			this.label3.Visible = ((bool)(resources.GetObject("label3.Visible")));
			// 
			// edtLon2
			// 
			this.edtLon2.AccessibleDescription = ((string)(resources.GetObject("edtLon2.AccessibleDescription")));
			this.edtLon2.AccessibleName = ((string)(resources.GetObject("edtLon2.AccessibleName")));
			this.edtLon2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtLon2.Anchor")));
			this.edtLon2.AutoSize = ((bool)(resources.GetObject("edtLon2.AutoSize")));
			this.edtLon2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtLon2.BackgroundImage")));
			this.edtLon2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtLon2.Dock")));
			this.edtLon2.Enabled = ((bool)(resources.GetObject("edtLon2.Enabled")));
			this.errorProvider.SetError(this.edtLon2, resources.GetString("edtLon2.Error"));
			this.edtLon2.Font = ((System.Drawing.Font)(resources.GetObject("edtLon2.Font")));
			this.errorProvider.SetIconAlignment(this.edtLon2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtLon2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtLon2, ((int)(resources.GetObject("edtLon2.IconPadding"))));
			this.edtLon2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtLon2.ImeMode")));
			this.edtLon2.Location = ((System.Drawing.Point)(resources.GetObject("edtLon2.Location")));
			this.edtLon2.MaxLength = ((int)(resources.GetObject("edtLon2.MaxLength")));
			this.edtLon2.Multiline = ((bool)(resources.GetObject("edtLon2.Multiline")));
			this.edtLon2.Name = "edtLon2";
			this.edtLon2.PasswordChar = ((char)(resources.GetObject("edtLon2.PasswordChar")));
			this.edtLon2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtLon2.RightToLeft")));
			this.edtLon2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtLon2.ScrollBars")));
			this.edtLon2.Size = ((System.Drawing.Size)(resources.GetObject("edtLon2.Size")));
			this.edtLon2.TabIndex = ((int)(resources.GetObject("edtLon2.TabIndex")));
			this.edtLon2.Text = resources.GetString("edtLon2.Text");
			this.edtLon2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtLon2.TextAlign")));
			this.edtLon2.Visible = ((bool)(resources.GetObject("edtLon2.Visible")));
			this.edtLon2.WordWrap = ((bool)(resources.GetObject("edtLon2.WordWrap")));
			this.edtLon2.TextChanged += new System.EventHandler(this.Value_TextChanged);
			// 
			// label4
			// 
			this.label4.AccessibleDescription = ((string)(resources.GetObject("label4.AccessibleDescription")));
			this.label4.AccessibleName = ((string)(resources.GetObject("label4.AccessibleName")));
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label4.Anchor")));
			this.label4.AutoSize = ((bool)(resources.GetObject("label4.AutoSize")));
			this.label4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label4.Dock")));
			this.label4.Enabled = ((bool)(resources.GetObject("label4.Enabled")));
			this.errorProvider.SetError(this.label4, resources.GetString("label4.Error"));
			this.label4.Font = ((System.Drawing.Font)(resources.GetObject("label4.Font")));
			this.errorProvider.SetIconAlignment(this.label4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label4, ((int)(resources.GetObject("label4.IconPadding"))));
			this.label4.Image = ((System.Drawing.Image)(resources.GetObject("label4.Image")));
			this.label4.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.ImageAlign")));
			this.label4.ImageIndex = ((int)(resources.GetObject("label4.ImageIndex")));
			this.label4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label4.ImeMode")));
			this.label4.Location = ((System.Drawing.Point)(resources.GetObject("label4.Location")));
			this.label4.Name = "label4";
			this.label4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label4.RightToLeft")));
			this.label4.Size = ((System.Drawing.Size)(resources.GetObject("label4.Size")));
			this.label4.TabIndex = ((int)(resources.GetObject("label4.TabIndex")));
			this.label4.Text = resources.GetString("label4.Text");
			this.label4.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label4.TextAlign")));
			this.label4.Visible = ((bool)(resources.GetObject("label4.Visible")));
			// 
			// edtLat2
			// 
			this.edtLat2.AccessibleDescription = ((string)(resources.GetObject("edtLat2.AccessibleDescription")));
			this.edtLat2.AccessibleName = ((string)(resources.GetObject("edtLat2.AccessibleName")));
			this.edtLat2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtLat2.Anchor")));
			this.edtLat2.AutoSize = ((bool)(resources.GetObject("edtLat2.AutoSize")));
			this.edtLat2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtLat2.BackgroundImage")));
			this.edtLat2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtLat2.Dock")));
			this.edtLat2.Enabled = ((bool)(resources.GetObject("edtLat2.Enabled")));
			this.errorProvider.SetError(this.edtLat2, resources.GetString("edtLat2.Error"));
			this.edtLat2.Font = ((System.Drawing.Font)(resources.GetObject("edtLat2.Font")));
			this.errorProvider.SetIconAlignment(this.edtLat2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtLat2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtLat2, ((int)(resources.GetObject("edtLat2.IconPadding"))));
			this.edtLat2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtLat2.ImeMode")));
			this.edtLat2.Location = ((System.Drawing.Point)(resources.GetObject("edtLat2.Location")));
			this.edtLat2.MaxLength = ((int)(resources.GetObject("edtLat2.MaxLength")));
			this.edtLat2.Multiline = ((bool)(resources.GetObject("edtLat2.Multiline")));
			this.edtLat2.Name = "edtLat2";
			this.edtLat2.PasswordChar = ((char)(resources.GetObject("edtLat2.PasswordChar")));
			this.edtLat2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtLat2.RightToLeft")));
			this.edtLat2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtLat2.ScrollBars")));
			this.edtLat2.Size = ((System.Drawing.Size)(resources.GetObject("edtLat2.Size")));
			this.edtLat2.TabIndex = ((int)(resources.GetObject("edtLat2.TabIndex")));
			this.edtLat2.Text = resources.GetString("edtLat2.Text");
			this.edtLat2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtLat2.TextAlign")));
			this.edtLat2.Visible = ((bool)(resources.GetObject("edtLat2.Visible")));
			this.edtLat2.WordWrap = ((bool)(resources.GetObject("edtLat2.WordWrap")));
			this.edtLat2.TextChanged += new System.EventHandler(this.Value_TextChanged);
			// 
			// edtDist
			// 
			this.edtDist.AccessibleDescription = ((string)(resources.GetObject("edtDist.AccessibleDescription")));
			this.edtDist.AccessibleName = ((string)(resources.GetObject("edtDist.AccessibleName")));
			this.edtDist.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtDist.Anchor")));
			this.edtDist.AutoSize = ((bool)(resources.GetObject("edtDist.AutoSize")));
			this.edtDist.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtDist.BackgroundImage")));
			this.edtDist.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtDist.Dock")));
			this.edtDist.Enabled = ((bool)(resources.GetObject("edtDist.Enabled")));
			this.errorProvider.SetError(this.edtDist, resources.GetString("edtDist.Error"));
			this.edtDist.Font = ((System.Drawing.Font)(resources.GetObject("edtDist.Font")));
			this.errorProvider.SetIconAlignment(this.edtDist, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtDist.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtDist, ((int)(resources.GetObject("edtDist.IconPadding"))));
			this.edtDist.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtDist.ImeMode")));
			this.edtDist.Location = ((System.Drawing.Point)(resources.GetObject("edtDist.Location")));
			this.edtDist.MaxLength = ((int)(resources.GetObject("edtDist.MaxLength")));
			this.edtDist.Multiline = ((bool)(resources.GetObject("edtDist.Multiline")));
			this.edtDist.Name = "edtDist";
			this.edtDist.PasswordChar = ((char)(resources.GetObject("edtDist.PasswordChar")));
			this.edtDist.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtDist.RightToLeft")));
			this.edtDist.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtDist.ScrollBars")));
			this.edtDist.Size = ((System.Drawing.Size)(resources.GetObject("edtDist.Size")));
			this.edtDist.TabIndex = ((int)(resources.GetObject("edtDist.TabIndex")));
			this.edtDist.Text = resources.GetString("edtDist.Text");
			this.edtDist.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtDist.TextAlign")));
			this.edtDist.Visible = ((bool)(resources.GetObject("edtDist.Visible")));
			this.edtDist.WordWrap = ((bool)(resources.GetObject("edtDist.WordWrap")));
			// 
			// label5
			// 
			this.label5.AccessibleDescription = ((string)(resources.GetObject("label5.AccessibleDescription")));
			this.label5.AccessibleName = ((string)(resources.GetObject("label5.AccessibleName")));
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label5.Anchor")));
			this.label5.AutoSize = ((bool)(resources.GetObject("label5.AutoSize")));
			this.label5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label5.Dock")));
			this.label5.Enabled = ((bool)(resources.GetObject("label5.Enabled")));
			this.errorProvider.SetError(this.label5, resources.GetString("label5.Error"));
			this.label5.Font = ((System.Drawing.Font)(resources.GetObject("label5.Font")));
			this.errorProvider.SetIconAlignment(this.label5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label5.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label5, ((int)(resources.GetObject("label5.IconPadding"))));
			this.label5.Image = ((System.Drawing.Image)(resources.GetObject("label5.Image")));
			this.label5.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.ImageAlign")));
			this.label5.ImageIndex = ((int)(resources.GetObject("label5.ImageIndex")));
			this.label5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label5.ImeMode")));
			this.label5.Location = ((System.Drawing.Point)(resources.GetObject("label5.Location")));
			this.label5.Name = "label5";
			this.label5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label5.RightToLeft")));
			this.label5.Size = ((System.Drawing.Size)(resources.GetObject("label5.Size")));
			this.label5.TabIndex = ((int)(resources.GetObject("label5.TabIndex")));
			this.label5.Text = resources.GetString("label5.Text");
			this.label5.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label5.TextAlign")));
			this.label5.Visible = ((bool)(resources.GetObject("label5.Visible")));
			// 
			// time1
			// 
			this.time1.AccessibleDescription = ((string)(resources.GetObject("time1.AccessibleDescription")));
			this.time1.AccessibleName = ((string)(resources.GetObject("time1.AccessibleName")));
			this.time1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("time1.Anchor")));
			this.time1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("time1.BackgroundImage")));
			this.time1.CalendarFont = ((System.Drawing.Font)(resources.GetObject("time1.CalendarFont")));
			this.time1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("time1.Dock")));
			this.time1.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("time1.DropDownAlign")));
			this.time1.Enabled = ((bool)(resources.GetObject("time1.Enabled")));
			this.errorProvider.SetError(this.time1, resources.GetString("time1.Error"));
			this.time1.Font = ((System.Drawing.Font)(resources.GetObject("time1.Font")));
			this.time1.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.errorProvider.SetIconAlignment(this.time1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("time1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.time1, ((int)(resources.GetObject("time1.IconPadding"))));
			this.time1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("time1.ImeMode")));
			this.time1.Location = ((System.Drawing.Point)(resources.GetObject("time1.Location")));
			this.time1.Name = "time1";
			this.time1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("time1.RightToLeft")));
			this.time1.Size = ((System.Drawing.Size)(resources.GetObject("time1.Size")));
			this.time1.TabIndex = ((int)(resources.GetObject("time1.TabIndex")));
			this.time1.Visible = ((bool)(resources.GetObject("time1.Visible")));
			this.time1.ValueChanged += new System.EventHandler(this.Value_TextChanged);
			// 
			// time2
			// 
			this.time2.AccessibleDescription = ((string)(resources.GetObject("time2.AccessibleDescription")));
			this.time2.AccessibleName = ((string)(resources.GetObject("time2.AccessibleName")));
			this.time2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("time2.Anchor")));
			this.time2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("time2.BackgroundImage")));
			this.time2.CalendarFont = ((System.Drawing.Font)(resources.GetObject("time2.CalendarFont")));
			this.time2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("time2.Dock")));
			this.time2.DropDownAlign = ((System.Windows.Forms.LeftRightAlignment)(resources.GetObject("time2.DropDownAlign")));
			this.time2.Enabled = ((bool)(resources.GetObject("time2.Enabled")));
			this.errorProvider.SetError(this.time2, resources.GetString("time2.Error"));
			this.time2.Font = ((System.Drawing.Font)(resources.GetObject("time2.Font")));
			this.time2.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.errorProvider.SetIconAlignment(this.time2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("time2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.time2, ((int)(resources.GetObject("time2.IconPadding"))));
			this.time2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("time2.ImeMode")));
			this.time2.Location = ((System.Drawing.Point)(resources.GetObject("time2.Location")));
			this.time2.Name = "time2";
			this.time2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("time2.RightToLeft")));
			this.time2.Size = ((System.Drawing.Size)(resources.GetObject("time2.Size")));
			this.time2.TabIndex = ((int)(resources.GetObject("time2.TabIndex")));
			this.time2.Visible = ((bool)(resources.GetObject("time2.Visible")));
			this.time2.ValueChanged += new System.EventHandler(this.Value_TextChanged);
			// 
			// label6
			// 
			this.label6.AccessibleDescription = ((string)(resources.GetObject("label6.AccessibleDescription")));
			this.label6.AccessibleName = ((string)(resources.GetObject("label6.AccessibleName")));
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label6.Anchor")));
			this.label6.AutoSize = ((bool)(resources.GetObject("label6.AutoSize")));
			this.label6.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label6.Dock")));
			this.label6.Enabled = ((bool)(resources.GetObject("label6.Enabled")));
			this.errorProvider.SetError(this.label6, resources.GetString("label6.Error"));
			this.label6.Font = ((System.Drawing.Font)(resources.GetObject("label6.Font")));
			this.errorProvider.SetIconAlignment(this.label6, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label6.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label6, ((int)(resources.GetObject("label6.IconPadding"))));
			this.label6.Image = ((System.Drawing.Image)(resources.GetObject("label6.Image")));
			this.label6.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.ImageAlign")));
			this.label6.ImageIndex = ((int)(resources.GetObject("label6.ImageIndex")));
			this.label6.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label6.ImeMode")));
			this.label6.Location = ((System.Drawing.Point)(resources.GetObject("label6.Location")));
			this.label6.Name = "label6";
			this.label6.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label6.RightToLeft")));
			this.label6.Size = ((System.Drawing.Size)(resources.GetObject("label6.Size")));
			this.label6.TabIndex = ((int)(resources.GetObject("label6.TabIndex")));
			this.label6.Text = resources.GetString("label6.Text");
			this.label6.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label6.TextAlign")));
			this.label6.Visible = ((bool)(resources.GetObject("label6.Visible")));
			// 
			// lblDistance
			// 
			this.lblDistance.AccessibleDescription = ((string)(resources.GetObject("lblDistance.AccessibleDescription")));
			this.lblDistance.AccessibleName = ((string)(resources.GetObject("lblDistance.AccessibleName")));
			this.lblDistance.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblDistance.Anchor")));
			this.lblDistance.AutoSize = ((bool)(resources.GetObject("lblDistance.AutoSize")));
			this.lblDistance.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblDistance.Dock")));
			this.lblDistance.Enabled = ((bool)(resources.GetObject("lblDistance.Enabled")));
			this.errorProvider.SetError(this.lblDistance, resources.GetString("lblDistance.Error"));
			this.lblDistance.Font = ((System.Drawing.Font)(resources.GetObject("lblDistance.Font")));
			this.errorProvider.SetIconAlignment(this.lblDistance, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblDistance.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblDistance, ((int)(resources.GetObject("lblDistance.IconPadding"))));
			this.lblDistance.Image = ((System.Drawing.Image)(resources.GetObject("lblDistance.Image")));
			this.lblDistance.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDistance.ImageAlign")));
			this.lblDistance.ImageIndex = ((int)(resources.GetObject("lblDistance.ImageIndex")));
			this.lblDistance.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblDistance.ImeMode")));
			this.lblDistance.Location = ((System.Drawing.Point)(resources.GetObject("lblDistance.Location")));
			this.lblDistance.Name = "lblDistance";
			this.lblDistance.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblDistance.RightToLeft")));
			this.lblDistance.Size = ((System.Drawing.Size)(resources.GetObject("lblDistance.Size")));
			this.lblDistance.TabIndex = ((int)(resources.GetObject("lblDistance.TabIndex")));
			this.lblDistance.Text = resources.GetString("lblDistance.Text");
			this.lblDistance.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDistance.TextAlign")));
			this.lblDistance.Visible = ((bool)(resources.GetObject("lblDistance.Visible")));
			// 
			// lblSpeed
			// 
			this.lblSpeed.AccessibleDescription = ((string)(resources.GetObject("lblSpeed.AccessibleDescription")));
			this.lblSpeed.AccessibleName = ((string)(resources.GetObject("lblSpeed.AccessibleName")));
			this.lblSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblSpeed.Anchor")));
			this.lblSpeed.AutoSize = ((bool)(resources.GetObject("lblSpeed.AutoSize")));
			this.lblSpeed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblSpeed.Dock")));
			this.lblSpeed.Enabled = ((bool)(resources.GetObject("lblSpeed.Enabled")));
			this.errorProvider.SetError(this.lblSpeed, resources.GetString("lblSpeed.Error"));
			this.lblSpeed.Font = ((System.Drawing.Font)(resources.GetObject("lblSpeed.Font")));
			this.errorProvider.SetIconAlignment(this.lblSpeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblSpeed.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblSpeed, ((int)(resources.GetObject("lblSpeed.IconPadding"))));
			this.lblSpeed.Image = ((System.Drawing.Image)(resources.GetObject("lblSpeed.Image")));
			this.lblSpeed.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSpeed.ImageAlign")));
			this.lblSpeed.ImageIndex = ((int)(resources.GetObject("lblSpeed.ImageIndex")));
			this.lblSpeed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblSpeed.ImeMode")));
			this.lblSpeed.Location = ((System.Drawing.Point)(resources.GetObject("lblSpeed.Location")));
			this.lblSpeed.Name = "lblSpeed";
			this.lblSpeed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblSpeed.RightToLeft")));
			this.lblSpeed.Size = ((System.Drawing.Size)(resources.GetObject("lblSpeed.Size")));
			this.lblSpeed.TabIndex = ((int)(resources.GetObject("lblSpeed.TabIndex")));
			this.lblSpeed.Text = resources.GetString("lblSpeed.Text");
			this.lblSpeed.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblSpeed.TextAlign")));
			this.lblSpeed.Visible = ((bool)(resources.GetObject("lblSpeed.Visible")));
			// 
			// edtSpeed
			// 
			this.edtSpeed.AccessibleDescription = ((string)(resources.GetObject("edtSpeed.AccessibleDescription")));
			this.edtSpeed.AccessibleName = ((string)(resources.GetObject("edtSpeed.AccessibleName")));
			this.edtSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtSpeed.Anchor")));
			this.edtSpeed.AutoSize = ((bool)(resources.GetObject("edtSpeed.AutoSize")));
			this.edtSpeed.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtSpeed.BackgroundImage")));
			this.edtSpeed.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtSpeed.Dock")));
			this.edtSpeed.Enabled = ((bool)(resources.GetObject("edtSpeed.Enabled")));
			this.errorProvider.SetError(this.edtSpeed, resources.GetString("edtSpeed.Error"));
			this.edtSpeed.Font = ((System.Drawing.Font)(resources.GetObject("edtSpeed.Font")));
			this.errorProvider.SetIconAlignment(this.edtSpeed, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtSpeed.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtSpeed, ((int)(resources.GetObject("edtSpeed.IconPadding"))));
			this.edtSpeed.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtSpeed.ImeMode")));
			this.edtSpeed.Location = ((System.Drawing.Point)(resources.GetObject("edtSpeed.Location")));
			this.edtSpeed.MaxLength = ((int)(resources.GetObject("edtSpeed.MaxLength")));
			this.edtSpeed.Multiline = ((bool)(resources.GetObject("edtSpeed.Multiline")));
			this.edtSpeed.Name = "edtSpeed";
			this.edtSpeed.PasswordChar = ((char)(resources.GetObject("edtSpeed.PasswordChar")));
			this.edtSpeed.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtSpeed.RightToLeft")));
			this.edtSpeed.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtSpeed.ScrollBars")));
			this.edtSpeed.Size = ((System.Drawing.Size)(resources.GetObject("edtSpeed.Size")));
			this.edtSpeed.TabIndex = ((int)(resources.GetObject("edtSpeed.TabIndex")));
			this.edtSpeed.Text = resources.GetString("edtSpeed.Text");
			this.edtSpeed.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtSpeed.TextAlign")));
			this.edtSpeed.Visible = ((bool)(resources.GetObject("edtSpeed.Visible")));
			this.edtSpeed.WordWrap = ((bool)(resources.GetObject("edtSpeed.WordWrap")));
			// 
			// groupBox1
			// 
			this.groupBox1.AccessibleDescription = ((string)(resources.GetObject("groupBox1.AccessibleDescription")));
			this.groupBox1.AccessibleName = ((string)(resources.GetObject("groupBox1.AccessibleName")));
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox1.Anchor")));
			this.groupBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox1.BackgroundImage")));
			this.groupBox1.Controls.Add(this.lblHeight1);
			this.groupBox1.Controls.Add(this.edtHeight1);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.edtLat1);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Controls.Add(this.edtLon1);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.time1);
			this.groupBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox1.Dock")));
			this.groupBox1.Enabled = ((bool)(resources.GetObject("groupBox1.Enabled")));
			this.errorProvider.SetError(this.groupBox1, resources.GetString("groupBox1.Error"));
			this.groupBox1.Font = ((System.Drawing.Font)(resources.GetObject("groupBox1.Font")));
			this.errorProvider.SetIconAlignment(this.groupBox1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox1, ((int)(resources.GetObject("groupBox1.IconPadding"))));
			this.groupBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox1.ImeMode")));
			this.groupBox1.Location = ((System.Drawing.Point)(resources.GetObject("groupBox1.Location")));
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox1.RightToLeft")));
			this.groupBox1.Size = ((System.Drawing.Size)(resources.GetObject("groupBox1.Size")));
			this.groupBox1.TabIndex = ((int)(resources.GetObject("groupBox1.TabIndex")));
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = resources.GetString("groupBox1.Text");
			this.groupBox1.Visible = ((bool)(resources.GetObject("groupBox1.Visible")));
			// 
			// lblHeight1
			// 
			this.lblHeight1.AccessibleDescription = ((string)(resources.GetObject("lblHeight1.AccessibleDescription")));
			this.lblHeight1.AccessibleName = ((string)(resources.GetObject("lblHeight1.AccessibleName")));
			this.lblHeight1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHeight1.Anchor")));
			this.lblHeight1.AutoSize = ((bool)(resources.GetObject("lblHeight1.AutoSize")));
			this.lblHeight1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHeight1.Dock")));
			this.lblHeight1.Enabled = ((bool)(resources.GetObject("lblHeight1.Enabled")));
			this.errorProvider.SetError(this.lblHeight1, resources.GetString("lblHeight1.Error"));
			this.lblHeight1.Font = ((System.Drawing.Font)(resources.GetObject("lblHeight1.Font")));
			this.errorProvider.SetIconAlignment(this.lblHeight1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHeight1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblHeight1, ((int)(resources.GetObject("lblHeight1.IconPadding"))));
			this.lblHeight1.Image = ((System.Drawing.Image)(resources.GetObject("lblHeight1.Image")));
			this.lblHeight1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeight1.ImageAlign")));
			this.lblHeight1.ImageIndex = ((int)(resources.GetObject("lblHeight1.ImageIndex")));
			this.lblHeight1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHeight1.ImeMode")));
			this.lblHeight1.Location = ((System.Drawing.Point)(resources.GetObject("lblHeight1.Location")));
			this.lblHeight1.Name = "lblHeight1";
			this.lblHeight1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHeight1.RightToLeft")));
			this.lblHeight1.Size = ((System.Drawing.Size)(resources.GetObject("lblHeight1.Size")));
			this.lblHeight1.TabIndex = ((int)(resources.GetObject("lblHeight1.TabIndex")));
			this.lblHeight1.Text = resources.GetString("lblHeight1.Text");
			this.lblHeight1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeight1.TextAlign")));
			this.lblHeight1.Visible = ((bool)(resources.GetObject("lblHeight1.Visible")));
			// 
			// edtHeight1
			// 
			this.edtHeight1.AccessibleDescription = ((string)(resources.GetObject("edtHeight1.AccessibleDescription")));
			this.edtHeight1.AccessibleName = ((string)(resources.GetObject("edtHeight1.AccessibleName")));
			this.edtHeight1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtHeight1.Anchor")));
			this.edtHeight1.AutoSize = ((bool)(resources.GetObject("edtHeight1.AutoSize")));
			this.edtHeight1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtHeight1.BackgroundImage")));
			this.edtHeight1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtHeight1.Dock")));
			this.edtHeight1.Enabled = ((bool)(resources.GetObject("edtHeight1.Enabled")));
			this.errorProvider.SetError(this.edtHeight1, resources.GetString("edtHeight1.Error"));
			this.edtHeight1.Font = ((System.Drawing.Font)(resources.GetObject("edtHeight1.Font")));
			this.errorProvider.SetIconAlignment(this.edtHeight1, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtHeight1.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtHeight1, ((int)(resources.GetObject("edtHeight1.IconPadding"))));
			this.edtHeight1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtHeight1.ImeMode")));
			this.edtHeight1.Location = ((System.Drawing.Point)(resources.GetObject("edtHeight1.Location")));
			this.edtHeight1.MaxLength = ((int)(resources.GetObject("edtHeight1.MaxLength")));
			this.edtHeight1.Multiline = ((bool)(resources.GetObject("edtHeight1.Multiline")));
			this.edtHeight1.Name = "edtHeight1";
			this.edtHeight1.PasswordChar = ((char)(resources.GetObject("edtHeight1.PasswordChar")));
			this.edtHeight1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtHeight1.RightToLeft")));
			this.edtHeight1.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtHeight1.ScrollBars")));
			this.edtHeight1.Size = ((System.Drawing.Size)(resources.GetObject("edtHeight1.Size")));
			this.edtHeight1.TabIndex = ((int)(resources.GetObject("edtHeight1.TabIndex")));
			this.edtHeight1.Text = resources.GetString("edtHeight1.Text");
			this.edtHeight1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtHeight1.TextAlign")));
			this.edtHeight1.Visible = ((bool)(resources.GetObject("edtHeight1.Visible")));
			this.edtHeight1.WordWrap = ((bool)(resources.GetObject("edtHeight1.WordWrap")));
			this.edtHeight1.TextChanged += new System.EventHandler(this.Value_TextChanged);
			// 
			// groupBox2
			// 
			this.groupBox2.AccessibleDescription = ((string)(resources.GetObject("groupBox2.AccessibleDescription")));
			this.groupBox2.AccessibleName = ((string)(resources.GetObject("groupBox2.AccessibleName")));
			this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox2.Anchor")));
			this.groupBox2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox2.BackgroundImage")));
			this.groupBox2.Controls.Add(this.lblHeight2);
			this.groupBox2.Controls.Add(this.edtHeight2);
			this.groupBox2.Controls.Add(this.label4);
			this.groupBox2.Controls.Add(this.label3);
			this.groupBox2.Controls.Add(this.label6);
			this.groupBox2.Controls.Add(this.edtLat2);
			this.groupBox2.Controls.Add(this.edtLon2);
			this.groupBox2.Controls.Add(this.time2);
			this.groupBox2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox2.Dock")));
			this.groupBox2.Enabled = ((bool)(resources.GetObject("groupBox2.Enabled")));
			this.errorProvider.SetError(this.groupBox2, resources.GetString("groupBox2.Error"));
			this.groupBox2.Font = ((System.Drawing.Font)(resources.GetObject("groupBox2.Font")));
			this.errorProvider.SetIconAlignment(this.groupBox2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox2, ((int)(resources.GetObject("groupBox2.IconPadding"))));
			this.groupBox2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox2.ImeMode")));
			this.groupBox2.Location = ((System.Drawing.Point)(resources.GetObject("groupBox2.Location")));
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox2.RightToLeft")));
			this.groupBox2.Size = ((System.Drawing.Size)(resources.GetObject("groupBox2.Size")));
			this.groupBox2.TabIndex = ((int)(resources.GetObject("groupBox2.TabIndex")));
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = resources.GetString("groupBox2.Text");
			this.groupBox2.Visible = ((bool)(resources.GetObject("groupBox2.Visible")));
			// 
			// lblHeight2
			// 
			this.lblHeight2.AccessibleDescription = ((string)(resources.GetObject("lblHeight2.AccessibleDescription")));
			this.lblHeight2.AccessibleName = ((string)(resources.GetObject("lblHeight2.AccessibleName")));
			this.lblHeight2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblHeight2.Anchor")));
			this.lblHeight2.AutoSize = ((bool)(resources.GetObject("lblHeight2.AutoSize")));
			this.lblHeight2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblHeight2.Dock")));
			this.lblHeight2.Enabled = ((bool)(resources.GetObject("lblHeight2.Enabled")));
			this.errorProvider.SetError(this.lblHeight2, resources.GetString("lblHeight2.Error"));
			this.lblHeight2.Font = ((System.Drawing.Font)(resources.GetObject("lblHeight2.Font")));
			this.errorProvider.SetIconAlignment(this.lblHeight2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblHeight2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblHeight2, ((int)(resources.GetObject("lblHeight2.IconPadding"))));
			this.lblHeight2.Image = ((System.Drawing.Image)(resources.GetObject("lblHeight2.Image")));
			this.lblHeight2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeight2.ImageAlign")));
			this.lblHeight2.ImageIndex = ((int)(resources.GetObject("lblHeight2.ImageIndex")));
			this.lblHeight2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblHeight2.ImeMode")));
			this.lblHeight2.Location = ((System.Drawing.Point)(resources.GetObject("lblHeight2.Location")));
			this.lblHeight2.Name = "lblHeight2";
			this.lblHeight2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblHeight2.RightToLeft")));
			this.lblHeight2.Size = ((System.Drawing.Size)(resources.GetObject("lblHeight2.Size")));
			this.lblHeight2.TabIndex = ((int)(resources.GetObject("lblHeight2.TabIndex")));
			this.lblHeight2.Text = resources.GetString("lblHeight2.Text");
			this.lblHeight2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblHeight2.TextAlign")));
			this.lblHeight2.Visible = ((bool)(resources.GetObject("lblHeight2.Visible")));
			// 
			// edtHeight2
			// 
			this.edtHeight2.AccessibleDescription = ((string)(resources.GetObject("edtHeight2.AccessibleDescription")));
			this.edtHeight2.AccessibleName = ((string)(resources.GetObject("edtHeight2.AccessibleName")));
			this.edtHeight2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtHeight2.Anchor")));
			this.edtHeight2.AutoSize = ((bool)(resources.GetObject("edtHeight2.AutoSize")));
			this.edtHeight2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtHeight2.BackgroundImage")));
			this.edtHeight2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtHeight2.Dock")));
			this.edtHeight2.Enabled = ((bool)(resources.GetObject("edtHeight2.Enabled")));
			this.errorProvider.SetError(this.edtHeight2, resources.GetString("edtHeight2.Error"));
			this.edtHeight2.Font = ((System.Drawing.Font)(resources.GetObject("edtHeight2.Font")));
			this.errorProvider.SetIconAlignment(this.edtHeight2, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtHeight2.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtHeight2, ((int)(resources.GetObject("edtHeight2.IconPadding"))));
			this.edtHeight2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtHeight2.ImeMode")));
			this.edtHeight2.Location = ((System.Drawing.Point)(resources.GetObject("edtHeight2.Location")));
			this.edtHeight2.MaxLength = ((int)(resources.GetObject("edtHeight2.MaxLength")));
			this.edtHeight2.Multiline = ((bool)(resources.GetObject("edtHeight2.Multiline")));
			this.edtHeight2.Name = "edtHeight2";
			this.edtHeight2.PasswordChar = ((char)(resources.GetObject("edtHeight2.PasswordChar")));
			this.edtHeight2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtHeight2.RightToLeft")));
			this.edtHeight2.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtHeight2.ScrollBars")));
			this.edtHeight2.Size = ((System.Drawing.Size)(resources.GetObject("edtHeight2.Size")));
			this.edtHeight2.TabIndex = ((int)(resources.GetObject("edtHeight2.TabIndex")));
			this.edtHeight2.Text = resources.GetString("edtHeight2.Text");
			this.edtHeight2.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtHeight2.TextAlign")));
			this.edtHeight2.Visible = ((bool)(resources.GetObject("edtHeight2.Visible")));
			this.edtHeight2.WordWrap = ((bool)(resources.GetObject("edtHeight2.WordWrap")));
			this.edtHeight2.TextChanged += new System.EventHandler(this.Value_TextChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.AccessibleDescription = ((string)(resources.GetObject("groupBox3.AccessibleDescription")));
			this.groupBox3.AccessibleName = ((string)(resources.GetObject("groupBox3.AccessibleName")));
			this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox3.Anchor")));
			this.groupBox3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox3.BackgroundImage")));
			this.groupBox3.Controls.Add(this.lblDistance);
			this.groupBox3.Controls.Add(this.edtDist);
			this.groupBox3.Controls.Add(this.lblSpeed);
			this.groupBox3.Controls.Add(this.edtSpeed);
			this.groupBox3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox3.Dock")));
			this.groupBox3.Enabled = ((bool)(resources.GetObject("groupBox3.Enabled")));
			this.errorProvider.SetError(this.groupBox3, resources.GetString("groupBox3.Error"));
			this.groupBox3.Font = ((System.Drawing.Font)(resources.GetObject("groupBox3.Font")));
			this.errorProvider.SetIconAlignment(this.groupBox3, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox3.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox3, ((int)(resources.GetObject("groupBox3.IconPadding"))));
			this.groupBox3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox3.ImeMode")));
			this.groupBox3.Location = ((System.Drawing.Point)(resources.GetObject("groupBox3.Location")));
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox3.RightToLeft")));
			this.groupBox3.Size = ((System.Drawing.Size)(resources.GetObject("groupBox3.Size")));
			this.groupBox3.TabIndex = ((int)(resources.GetObject("groupBox3.TabIndex")));
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = resources.GetString("groupBox3.Text");
			this.groupBox3.Visible = ((bool)(resources.GetObject("groupBox3.Visible")));
			// 
			// groupBox4
			// 
			this.groupBox4.AccessibleDescription = ((string)(resources.GetObject("groupBox4.AccessibleDescription")));
			this.groupBox4.AccessibleName = ((string)(resources.GetObject("groupBox4.AccessibleName")));
			this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox4.Anchor")));
			this.groupBox4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox4.BackgroundImage")));
			this.groupBox4.Controls.Add(this.rbEllipsoid);
			this.groupBox4.Controls.Add(this.rbSphere);
			this.groupBox4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox4.Dock")));
			this.groupBox4.Enabled = ((bool)(resources.GetObject("groupBox4.Enabled")));
			this.errorProvider.SetError(this.groupBox4, resources.GetString("groupBox4.Error"));
			this.groupBox4.Font = ((System.Drawing.Font)(resources.GetObject("groupBox4.Font")));
			this.errorProvider.SetIconAlignment(this.groupBox4, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox4.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox4, ((int)(resources.GetObject("groupBox4.IconPadding"))));
			this.groupBox4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox4.ImeMode")));
			this.groupBox4.Location = ((System.Drawing.Point)(resources.GetObject("groupBox4.Location")));
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox4.RightToLeft")));
			this.groupBox4.Size = ((System.Drawing.Size)(resources.GetObject("groupBox4.Size")));
			this.groupBox4.TabIndex = ((int)(resources.GetObject("groupBox4.TabIndex")));
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = resources.GetString("groupBox4.Text");
			this.groupBox4.Visible = ((bool)(resources.GetObject("groupBox4.Visible")));
			// 
			// rbEllipsoid
			// 
			this.rbEllipsoid.AccessibleDescription = ((string)(resources.GetObject("rbEllipsoid.AccessibleDescription")));
			this.rbEllipsoid.AccessibleName = ((string)(resources.GetObject("rbEllipsoid.AccessibleName")));
			this.rbEllipsoid.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbEllipsoid.Anchor")));
			this.rbEllipsoid.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbEllipsoid.Appearance")));
			this.rbEllipsoid.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbEllipsoid.BackgroundImage")));
			this.rbEllipsoid.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbEllipsoid.CheckAlign")));
			this.rbEllipsoid.Checked = true;
			this.rbEllipsoid.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbEllipsoid.Dock")));
			this.rbEllipsoid.Enabled = ((bool)(resources.GetObject("rbEllipsoid.Enabled")));
			this.errorProvider.SetError(this.rbEllipsoid, resources.GetString("rbEllipsoid.Error"));
			this.rbEllipsoid.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbEllipsoid.FlatStyle")));
			this.rbEllipsoid.Font = ((System.Drawing.Font)(resources.GetObject("rbEllipsoid.Font")));
			this.errorProvider.SetIconAlignment(this.rbEllipsoid, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbEllipsoid.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbEllipsoid, ((int)(resources.GetObject("rbEllipsoid.IconPadding"))));
			this.rbEllipsoid.Image = ((System.Drawing.Image)(resources.GetObject("rbEllipsoid.Image")));
			this.rbEllipsoid.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbEllipsoid.ImageAlign")));
			this.rbEllipsoid.ImageIndex = ((int)(resources.GetObject("rbEllipsoid.ImageIndex")));
			this.rbEllipsoid.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbEllipsoid.ImeMode")));
			this.rbEllipsoid.Location = ((System.Drawing.Point)(resources.GetObject("rbEllipsoid.Location")));
			this.rbEllipsoid.Name = "rbEllipsoid";
			this.rbEllipsoid.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbEllipsoid.RightToLeft")));
			this.rbEllipsoid.Size = ((System.Drawing.Size)(resources.GetObject("rbEllipsoid.Size")));
			this.rbEllipsoid.TabIndex = ((int)(resources.GetObject("rbEllipsoid.TabIndex")));
			this.rbEllipsoid.TabStop = true;
			this.rbEllipsoid.Text = resources.GetString("rbEllipsoid.Text");
			this.rbEllipsoid.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbEllipsoid.TextAlign")));
			this.rbEllipsoid.Visible = ((bool)(resources.GetObject("rbEllipsoid.Visible")));
			this.rbEllipsoid.CheckedChanged += new System.EventHandler(this.rbEllipsoid_CheckedChanged);
			// 
			// rbSphere
			// 
			this.rbSphere.AccessibleDescription = ((string)(resources.GetObject("rbSphere.AccessibleDescription")));
			this.rbSphere.AccessibleName = ((string)(resources.GetObject("rbSphere.AccessibleName")));
			this.rbSphere.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("rbSphere.Anchor")));
			this.rbSphere.Appearance = ((System.Windows.Forms.Appearance)(resources.GetObject("rbSphere.Appearance")));
			this.rbSphere.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("rbSphere.BackgroundImage")));
			this.rbSphere.CheckAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSphere.CheckAlign")));
			this.rbSphere.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("rbSphere.Dock")));
			this.rbSphere.Enabled = ((bool)(resources.GetObject("rbSphere.Enabled")));
			this.errorProvider.SetError(this.rbSphere, resources.GetString("rbSphere.Error"));
			this.rbSphere.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("rbSphere.FlatStyle")));
			this.rbSphere.Font = ((System.Drawing.Font)(resources.GetObject("rbSphere.Font")));
			this.errorProvider.SetIconAlignment(this.rbSphere, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("rbSphere.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.rbSphere, ((int)(resources.GetObject("rbSphere.IconPadding"))));
			this.rbSphere.Image = ((System.Drawing.Image)(resources.GetObject("rbSphere.Image")));
			this.rbSphere.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSphere.ImageAlign")));
			this.rbSphere.ImageIndex = ((int)(resources.GetObject("rbSphere.ImageIndex")));
			this.rbSphere.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("rbSphere.ImeMode")));
			this.rbSphere.Location = ((System.Drawing.Point)(resources.GetObject("rbSphere.Location")));
			this.rbSphere.Name = "rbSphere";
			this.rbSphere.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("rbSphere.RightToLeft")));
			this.rbSphere.Size = ((System.Drawing.Size)(resources.GetObject("rbSphere.Size")));
			this.rbSphere.TabIndex = ((int)(resources.GetObject("rbSphere.TabIndex")));
			this.rbSphere.Text = resources.GetString("rbSphere.Text");
			this.rbSphere.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("rbSphere.TextAlign")));
			this.rbSphere.Visible = ((bool)(resources.GetObject("rbSphere.Visible")));
			this.rbSphere.CheckedChanged += new System.EventHandler(this.rbSphere_CheckedChanged);
			// 
			// edtConvGeoDeg
			// 
			this.edtConvGeoDeg.AcceptsReturn = true;
			this.edtConvGeoDeg.AccessibleDescription = ((string)(resources.GetObject("edtConvGeoDeg.AccessibleDescription")));
			this.edtConvGeoDeg.AccessibleName = ((string)(resources.GetObject("edtConvGeoDeg.AccessibleName")));
			this.edtConvGeoDeg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtConvGeoDeg.Anchor")));
			this.edtConvGeoDeg.AutoSize = ((bool)(resources.GetObject("edtConvGeoDeg.AutoSize")));
			this.edtConvGeoDeg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtConvGeoDeg.BackgroundImage")));
			this.edtConvGeoDeg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtConvGeoDeg.Dock")));
			this.edtConvGeoDeg.Enabled = ((bool)(resources.GetObject("edtConvGeoDeg.Enabled")));
			this.errorProvider.SetError(this.edtConvGeoDeg, resources.GetString("edtConvGeoDeg.Error"));
			this.edtConvGeoDeg.Font = ((System.Drawing.Font)(resources.GetObject("edtConvGeoDeg.Font")));
			this.errorProvider.SetIconAlignment(this.edtConvGeoDeg, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtConvGeoDeg.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtConvGeoDeg, ((int)(resources.GetObject("edtConvGeoDeg.IconPadding"))));
			this.edtConvGeoDeg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtConvGeoDeg.ImeMode")));
			this.edtConvGeoDeg.Location = ((System.Drawing.Point)(resources.GetObject("edtConvGeoDeg.Location")));
			this.edtConvGeoDeg.MaxLength = ((int)(resources.GetObject("edtConvGeoDeg.MaxLength")));
			this.edtConvGeoDeg.Multiline = ((bool)(resources.GetObject("edtConvGeoDeg.Multiline")));
			this.edtConvGeoDeg.Name = "edtConvGeoDeg";
			this.edtConvGeoDeg.PasswordChar = ((char)(resources.GetObject("edtConvGeoDeg.PasswordChar")));
			this.edtConvGeoDeg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtConvGeoDeg.RightToLeft")));
			this.edtConvGeoDeg.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtConvGeoDeg.ScrollBars")));
			this.edtConvGeoDeg.Size = ((System.Drawing.Size)(resources.GetObject("edtConvGeoDeg.Size")));
			this.edtConvGeoDeg.TabIndex = ((int)(resources.GetObject("edtConvGeoDeg.TabIndex")));
			this.edtConvGeoDeg.Text = resources.GetString("edtConvGeoDeg.Text");
			this.edtConvGeoDeg.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtConvGeoDeg.TextAlign")));
			this.edtConvGeoDeg.Visible = ((bool)(resources.GetObject("edtConvGeoDeg.Visible")));
			this.edtConvGeoDeg.WordWrap = ((bool)(resources.GetObject("edtConvGeoDeg.WordWrap")));
			this.edtConvGeoDeg.TextChanged += new System.EventHandler(this.edtConvGeo_TextChanged);
			// 
			// edtConvGeoMin
			// 
			this.edtConvGeoMin.AccessibleDescription = ((string)(resources.GetObject("edtConvGeoMin.AccessibleDescription")));
			this.edtConvGeoMin.AccessibleName = ((string)(resources.GetObject("edtConvGeoMin.AccessibleName")));
			this.edtConvGeoMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtConvGeoMin.Anchor")));
			this.edtConvGeoMin.AutoSize = ((bool)(resources.GetObject("edtConvGeoMin.AutoSize")));
			this.edtConvGeoMin.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtConvGeoMin.BackgroundImage")));
			this.edtConvGeoMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtConvGeoMin.Dock")));
			this.edtConvGeoMin.Enabled = ((bool)(resources.GetObject("edtConvGeoMin.Enabled")));
			this.errorProvider.SetError(this.edtConvGeoMin, resources.GetString("edtConvGeoMin.Error"));
			this.edtConvGeoMin.Font = ((System.Drawing.Font)(resources.GetObject("edtConvGeoMin.Font")));
			this.errorProvider.SetIconAlignment(this.edtConvGeoMin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtConvGeoMin.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtConvGeoMin, ((int)(resources.GetObject("edtConvGeoMin.IconPadding"))));
			this.edtConvGeoMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtConvGeoMin.ImeMode")));
			this.edtConvGeoMin.Location = ((System.Drawing.Point)(resources.GetObject("edtConvGeoMin.Location")));
			this.edtConvGeoMin.MaxLength = ((int)(resources.GetObject("edtConvGeoMin.MaxLength")));
			this.edtConvGeoMin.Multiline = ((bool)(resources.GetObject("edtConvGeoMin.Multiline")));
			this.edtConvGeoMin.Name = "edtConvGeoMin";
			this.edtConvGeoMin.PasswordChar = ((char)(resources.GetObject("edtConvGeoMin.PasswordChar")));
			this.edtConvGeoMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtConvGeoMin.RightToLeft")));
			this.edtConvGeoMin.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtConvGeoMin.ScrollBars")));
			this.edtConvGeoMin.Size = ((System.Drawing.Size)(resources.GetObject("edtConvGeoMin.Size")));
			this.edtConvGeoMin.TabIndex = ((int)(resources.GetObject("edtConvGeoMin.TabIndex")));
			this.edtConvGeoMin.Text = resources.GetString("edtConvGeoMin.Text");
			this.edtConvGeoMin.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtConvGeoMin.TextAlign")));
			this.edtConvGeoMin.Visible = ((bool)(resources.GetObject("edtConvGeoMin.Visible")));
			this.edtConvGeoMin.WordWrap = ((bool)(resources.GetObject("edtConvGeoMin.WordWrap")));
			this.edtConvGeoMin.TextChanged += new System.EventHandler(this.edtConvGeo_TextChanged);
			// 
			// edtConvGeoSec
			// 
			this.edtConvGeoSec.AccessibleDescription = ((string)(resources.GetObject("edtConvGeoSec.AccessibleDescription")));
			this.edtConvGeoSec.AccessibleName = ((string)(resources.GetObject("edtConvGeoSec.AccessibleName")));
			this.edtConvGeoSec.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtConvGeoSec.Anchor")));
			this.edtConvGeoSec.AutoSize = ((bool)(resources.GetObject("edtConvGeoSec.AutoSize")));
			this.edtConvGeoSec.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtConvGeoSec.BackgroundImage")));
			this.edtConvGeoSec.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtConvGeoSec.Dock")));
			this.edtConvGeoSec.Enabled = ((bool)(resources.GetObject("edtConvGeoSec.Enabled")));
			this.errorProvider.SetError(this.edtConvGeoSec, resources.GetString("edtConvGeoSec.Error"));
			this.edtConvGeoSec.Font = ((System.Drawing.Font)(resources.GetObject("edtConvGeoSec.Font")));
			this.errorProvider.SetIconAlignment(this.edtConvGeoSec, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtConvGeoSec.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtConvGeoSec, ((int)(resources.GetObject("edtConvGeoSec.IconPadding"))));
			this.edtConvGeoSec.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtConvGeoSec.ImeMode")));
			this.edtConvGeoSec.Location = ((System.Drawing.Point)(resources.GetObject("edtConvGeoSec.Location")));
			this.edtConvGeoSec.MaxLength = ((int)(resources.GetObject("edtConvGeoSec.MaxLength")));
			this.edtConvGeoSec.Multiline = ((bool)(resources.GetObject("edtConvGeoSec.Multiline")));
			this.edtConvGeoSec.Name = "edtConvGeoSec";
			this.edtConvGeoSec.PasswordChar = ((char)(resources.GetObject("edtConvGeoSec.PasswordChar")));
			this.edtConvGeoSec.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtConvGeoSec.RightToLeft")));
			this.edtConvGeoSec.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtConvGeoSec.ScrollBars")));
			this.edtConvGeoSec.Size = ((System.Drawing.Size)(resources.GetObject("edtConvGeoSec.Size")));
			this.edtConvGeoSec.TabIndex = ((int)(resources.GetObject("edtConvGeoSec.TabIndex")));
			this.edtConvGeoSec.Text = resources.GetString("edtConvGeoSec.Text");
			this.edtConvGeoSec.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtConvGeoSec.TextAlign")));
			this.edtConvGeoSec.Visible = ((bool)(resources.GetObject("edtConvGeoSec.Visible")));
			this.edtConvGeoSec.WordWrap = ((bool)(resources.GetObject("edtConvGeoSec.WordWrap")));
			this.edtConvGeoSec.TextChanged += new System.EventHandler(this.edtConvGeo_TextChanged);
			// 
			// lblLatConvDeg
			// 
			this.lblLatConvDeg.AccessibleDescription = ((string)(resources.GetObject("lblLatConvDeg.AccessibleDescription")));
			this.lblLatConvDeg.AccessibleName = ((string)(resources.GetObject("lblLatConvDeg.AccessibleName")));
			this.lblLatConvDeg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLatConvDeg.Anchor")));
			this.lblLatConvDeg.AutoSize = ((bool)(resources.GetObject("lblLatConvDeg.AutoSize")));
			this.lblLatConvDeg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLatConvDeg.Dock")));
			this.lblLatConvDeg.Enabled = ((bool)(resources.GetObject("lblLatConvDeg.Enabled")));
			this.errorProvider.SetError(this.lblLatConvDeg, resources.GetString("lblLatConvDeg.Error"));
			this.lblLatConvDeg.Font = ((System.Drawing.Font)(resources.GetObject("lblLatConvDeg.Font")));
			this.errorProvider.SetIconAlignment(this.lblLatConvDeg, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLatConvDeg.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblLatConvDeg, ((int)(resources.GetObject("lblLatConvDeg.IconPadding"))));
			this.lblLatConvDeg.Image = ((System.Drawing.Image)(resources.GetObject("lblLatConvDeg.Image")));
			this.lblLatConvDeg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLatConvDeg.ImageAlign")));
			this.lblLatConvDeg.ImageIndex = ((int)(resources.GetObject("lblLatConvDeg.ImageIndex")));
			this.lblLatConvDeg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLatConvDeg.ImeMode")));
			this.lblLatConvDeg.Location = ((System.Drawing.Point)(resources.GetObject("lblLatConvDeg.Location")));
			this.lblLatConvDeg.Name = "lblLatConvDeg";
			this.lblLatConvDeg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLatConvDeg.RightToLeft")));
			this.lblLatConvDeg.Size = ((System.Drawing.Size)(resources.GetObject("lblLatConvDeg.Size")));
			this.lblLatConvDeg.TabIndex = ((int)(resources.GetObject("lblLatConvDeg.TabIndex")));
			this.lblLatConvDeg.Text = resources.GetString("lblLatConvDeg.Text");
			this.lblLatConvDeg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLatConvDeg.TextAlign")));
			this.lblLatConvDeg.Visible = ((bool)(resources.GetObject("lblLatConvDeg.Visible")));
			// 
			// lblLatConvMin
			// 
			this.lblLatConvMin.AccessibleDescription = ((string)(resources.GetObject("lblLatConvMin.AccessibleDescription")));
			this.lblLatConvMin.AccessibleName = ((string)(resources.GetObject("lblLatConvMin.AccessibleName")));
			this.lblLatConvMin.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLatConvMin.Anchor")));
			this.lblLatConvMin.AutoSize = ((bool)(resources.GetObject("lblLatConvMin.AutoSize")));
			this.lblLatConvMin.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLatConvMin.Dock")));
			this.lblLatConvMin.Enabled = ((bool)(resources.GetObject("lblLatConvMin.Enabled")));
			this.errorProvider.SetError(this.lblLatConvMin, resources.GetString("lblLatConvMin.Error"));
			this.lblLatConvMin.Font = ((System.Drawing.Font)(resources.GetObject("lblLatConvMin.Font")));
			this.errorProvider.SetIconAlignment(this.lblLatConvMin, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLatConvMin.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblLatConvMin, ((int)(resources.GetObject("lblLatConvMin.IconPadding"))));
			this.lblLatConvMin.Image = ((System.Drawing.Image)(resources.GetObject("lblLatConvMin.Image")));
			this.lblLatConvMin.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLatConvMin.ImageAlign")));
			this.lblLatConvMin.ImageIndex = ((int)(resources.GetObject("lblLatConvMin.ImageIndex")));
			this.lblLatConvMin.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLatConvMin.ImeMode")));
			this.lblLatConvMin.Location = ((System.Drawing.Point)(resources.GetObject("lblLatConvMin.Location")));
			this.lblLatConvMin.Name = "lblLatConvMin";
			this.lblLatConvMin.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLatConvMin.RightToLeft")));
			this.lblLatConvMin.Size = ((System.Drawing.Size)(resources.GetObject("lblLatConvMin.Size")));
			this.lblLatConvMin.TabIndex = ((int)(resources.GetObject("lblLatConvMin.TabIndex")));
			this.lblLatConvMin.Text = resources.GetString("lblLatConvMin.Text");
			this.lblLatConvMin.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLatConvMin.TextAlign")));
			this.lblLatConvMin.Visible = ((bool)(resources.GetObject("lblLatConvMin.Visible")));
			// 
			// lblLatConvSec
			// 
			this.lblLatConvSec.AccessibleDescription = ((string)(resources.GetObject("lblLatConvSec.AccessibleDescription")));
			this.lblLatConvSec.AccessibleName = ((string)(resources.GetObject("lblLatConvSec.AccessibleName")));
			this.lblLatConvSec.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("lblLatConvSec.Anchor")));
			this.lblLatConvSec.AutoSize = ((bool)(resources.GetObject("lblLatConvSec.AutoSize")));
			this.lblLatConvSec.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("lblLatConvSec.Dock")));
			this.lblLatConvSec.Enabled = ((bool)(resources.GetObject("lblLatConvSec.Enabled")));
			this.errorProvider.SetError(this.lblLatConvSec, resources.GetString("lblLatConvSec.Error"));
			this.lblLatConvSec.Font = ((System.Drawing.Font)(resources.GetObject("lblLatConvSec.Font")));
			this.errorProvider.SetIconAlignment(this.lblLatConvSec, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("lblLatConvSec.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.lblLatConvSec, ((int)(resources.GetObject("lblLatConvSec.IconPadding"))));
			this.lblLatConvSec.Image = ((System.Drawing.Image)(resources.GetObject("lblLatConvSec.Image")));
			this.lblLatConvSec.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLatConvSec.ImageAlign")));
			this.lblLatConvSec.ImageIndex = ((int)(resources.GetObject("lblLatConvSec.ImageIndex")));
			this.lblLatConvSec.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("lblLatConvSec.ImeMode")));
			this.lblLatConvSec.Location = ((System.Drawing.Point)(resources.GetObject("lblLatConvSec.Location")));
			this.lblLatConvSec.Name = "lblLatConvSec";
			this.lblLatConvSec.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("lblLatConvSec.RightToLeft")));
			this.lblLatConvSec.Size = ((System.Drawing.Size)(resources.GetObject("lblLatConvSec.Size")));
			this.lblLatConvSec.TabIndex = ((int)(resources.GetObject("lblLatConvSec.TabIndex")));
			this.lblLatConvSec.Text = resources.GetString("lblLatConvSec.Text");
			this.lblLatConvSec.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("lblLatConvSec.TextAlign")));
			this.lblLatConvSec.Visible = ((bool)(resources.GetObject("lblLatConvSec.Visible")));
			// 
			// groupBox5
			// 
			this.groupBox5.AccessibleDescription = ((string)(resources.GetObject("groupBox5.AccessibleDescription")));
			this.groupBox5.AccessibleName = ((string)(resources.GetObject("groupBox5.AccessibleName")));
			this.groupBox5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupBox5.Anchor")));
			this.groupBox5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBox5.BackgroundImage")));
			this.groupBox5.Controls.Add(this.label8);
			this.groupBox5.Controls.Add(this.label7);
			this.groupBox5.Controls.Add(this.edtConvDec);
			this.groupBox5.Controls.Add(this.lblLatConvDeg);
			this.groupBox5.Controls.Add(this.edtConvGeoDeg);
			this.groupBox5.Controls.Add(this.lblLatConvMin);
			this.groupBox5.Controls.Add(this.lblLatConvSec);
			this.groupBox5.Controls.Add(this.edtConvGeoMin);
			this.groupBox5.Controls.Add(this.edtConvGeoSec);
			this.groupBox5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupBox5.Dock")));
			this.groupBox5.Enabled = ((bool)(resources.GetObject("groupBox5.Enabled")));
			this.errorProvider.SetError(this.groupBox5, resources.GetString("groupBox5.Error"));
			this.groupBox5.Font = ((System.Drawing.Font)(resources.GetObject("groupBox5.Font")));
			this.errorProvider.SetIconAlignment(this.groupBox5, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("groupBox5.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.groupBox5, ((int)(resources.GetObject("groupBox5.IconPadding"))));
			this.groupBox5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupBox5.ImeMode")));
			this.groupBox5.Location = ((System.Drawing.Point)(resources.GetObject("groupBox5.Location")));
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupBox5.RightToLeft")));
			this.groupBox5.Size = ((System.Drawing.Size)(resources.GetObject("groupBox5.Size")));
			this.groupBox5.TabIndex = ((int)(resources.GetObject("groupBox5.TabIndex")));
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = resources.GetString("groupBox5.Text");
			this.groupBox5.Visible = ((bool)(resources.GetObject("groupBox5.Visible")));
			// 
			// label8
			// 
			this.label8.AccessibleDescription = ((string)(resources.GetObject("label8.AccessibleDescription")));
			this.label8.AccessibleName = ((string)(resources.GetObject("label8.AccessibleName")));
			this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label8.Anchor")));
			this.label8.AutoSize = ((bool)(resources.GetObject("label8.AutoSize")));
			this.label8.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label8.Dock")));
			this.label8.Enabled = ((bool)(resources.GetObject("label8.Enabled")));
			this.errorProvider.SetError(this.label8, resources.GetString("label8.Error"));
			this.label8.Font = ((System.Drawing.Font)(resources.GetObject("label8.Font")));
			this.errorProvider.SetIconAlignment(this.label8, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label8.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label8, ((int)(resources.GetObject("label8.IconPadding"))));
			this.label8.Image = ((System.Drawing.Image)(resources.GetObject("label8.Image")));
			this.label8.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.ImageAlign")));
			this.label8.ImageIndex = ((int)(resources.GetObject("label8.ImageIndex")));
			this.label8.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label8.ImeMode")));
			this.label8.Location = ((System.Drawing.Point)(resources.GetObject("label8.Location")));
			this.label8.Name = "label8";
			this.label8.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label8.RightToLeft")));
			this.label8.Size = ((System.Drawing.Size)(resources.GetObject("label8.Size")));
			this.label8.TabIndex = ((int)(resources.GetObject("label8.TabIndex")));
			this.label8.Text = resources.GetString("label8.Text");
			this.label8.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label8.TextAlign")));
			this.label8.Visible = ((bool)(resources.GetObject("label8.Visible")));
			// 
			// label7
			// 
			this.label7.AccessibleDescription = ((string)(resources.GetObject("label7.AccessibleDescription")));
			this.label7.AccessibleName = ((string)(resources.GetObject("label7.AccessibleName")));
			this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label7.Anchor")));
			this.label7.AutoSize = ((bool)(resources.GetObject("label7.AutoSize")));
			this.label7.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label7.Dock")));
			this.label7.Enabled = ((bool)(resources.GetObject("label7.Enabled")));
			this.errorProvider.SetError(this.label7, resources.GetString("label7.Error"));
			this.label7.Font = ((System.Drawing.Font)(resources.GetObject("label7.Font")));
			this.errorProvider.SetIconAlignment(this.label7, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("label7.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.label7, ((int)(resources.GetObject("label7.IconPadding"))));
			this.label7.Image = ((System.Drawing.Image)(resources.GetObject("label7.Image")));
			this.label7.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.ImageAlign")));
			this.label7.ImageIndex = ((int)(resources.GetObject("label7.ImageIndex")));
			this.label7.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label7.ImeMode")));
			this.label7.Location = ((System.Drawing.Point)(resources.GetObject("label7.Location")));
			this.label7.Name = "label7";
			this.label7.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label7.RightToLeft")));
			this.label7.Size = ((System.Drawing.Size)(resources.GetObject("label7.Size")));
			this.label7.TabIndex = ((int)(resources.GetObject("label7.TabIndex")));
			this.label7.Text = resources.GetString("label7.Text");
			this.label7.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label7.TextAlign")));
			this.label7.Visible = ((bool)(resources.GetObject("label7.Visible")));
			// 
			// edtConvDec
			// 
			this.edtConvDec.AccessibleDescription = ((string)(resources.GetObject("edtConvDec.AccessibleDescription")));
			this.edtConvDec.AccessibleName = ((string)(resources.GetObject("edtConvDec.AccessibleName")));
			this.edtConvDec.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("edtConvDec.Anchor")));
			this.edtConvDec.AutoSize = ((bool)(resources.GetObject("edtConvDec.AutoSize")));
			this.edtConvDec.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("edtConvDec.BackgroundImage")));
			this.edtConvDec.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("edtConvDec.Dock")));
			this.edtConvDec.Enabled = ((bool)(resources.GetObject("edtConvDec.Enabled")));
			this.errorProvider.SetError(this.edtConvDec, resources.GetString("edtConvDec.Error"));
			this.edtConvDec.Font = ((System.Drawing.Font)(resources.GetObject("edtConvDec.Font")));
			this.errorProvider.SetIconAlignment(this.edtConvDec, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("edtConvDec.IconAlignment"))));
			this.errorProvider.SetIconPadding(this.edtConvDec, ((int)(resources.GetObject("edtConvDec.IconPadding"))));
			this.edtConvDec.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("edtConvDec.ImeMode")));
			this.edtConvDec.Location = ((System.Drawing.Point)(resources.GetObject("edtConvDec.Location")));
			this.edtConvDec.MaxLength = ((int)(resources.GetObject("edtConvDec.MaxLength")));
			this.edtConvDec.Multiline = ((bool)(resources.GetObject("edtConvDec.Multiline")));
			this.edtConvDec.Name = "edtConvDec";
			this.edtConvDec.PasswordChar = ((char)(resources.GetObject("edtConvDec.PasswordChar")));
			this.edtConvDec.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("edtConvDec.RightToLeft")));
			this.edtConvDec.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("edtConvDec.ScrollBars")));
			this.edtConvDec.Size = ((System.Drawing.Size)(resources.GetObject("edtConvDec.Size")));
			this.edtConvDec.TabIndex = ((int)(resources.GetObject("edtConvDec.TabIndex")));
			this.edtConvDec.Text = resources.GetString("edtConvDec.Text");
			this.edtConvDec.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("edtConvDec.TextAlign")));
			this.edtConvDec.Visible = ((bool)(resources.GetObject("edtConvDec.Visible")));
			this.edtConvDec.WordWrap = ((bool)(resources.GetObject("edtConvDec.WordWrap")));
			this.edtConvDec.TextChanged += new System.EventHandler(this.edtConvDec_TextChanged);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			this.errorProvider.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider.Icon")));
			// 
			// FrmCalc
			// 
			this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.button1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FrmCalc";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.ShowInTaskbar = false;
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox5.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Override onLoad event (prevents ESCAPE from closing if no combo losing focus)
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// From this point Escape closes the form through ProcessCmdKey.
			loaded = true;
		}

		/// <summary>
		/// Process escape
		/// </summary>
		/// <param name="msg"></param>
		/// <param name="keyData"></param>
		/// <returns></returns>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			//
			// Close form when received escape key
			// 
			if (keyData == Keys.Escape)
			{
				// An open combo-box dropdown takes the first Escape and is only collapsed. A
				// second Escape closes the form.
				if(ActiveControl != null && ActiveControl is System.Windows.Forms.ComboBox && ((System.Windows.Forms.ComboBox)ActiveControl).DroppedDown)
				{
					((System.Windows.Forms.ComboBox)ActiveControl).DroppedDown = false;
					return true;
				}
				else if(loaded)
				{
					Close();
					return true;
				}
			}
			// Keys that are not handled here, and Escape before the form has loaded, go to the
			// normal processing.
			return base.ProcessCmdKey (ref msg, keyData);
		}

		/// <summary>
		/// Calculate
		/// </summary>
		private void Calculate()
		{
			// The outputs are cleared first, so any parse failure below leaves them empty instead
			// of stale.
			edtDist.Text = "";
			edtSpeed.Text = "";
			try
			{
				double _l1 = double.Parse(edtLat1.Text);
				double _l2 = double.Parse(edtLat2.Text);
				double _g1 = double.Parse(edtLon1.Text);
				double _g2 = double.Parse(edtLon2.Text);
				// The earth model follows the radio buttons. The designer checks rbEllipsoid, so
				// the ellipsoid is the default.
				double _d = rbSphere.Checked
					? DistanceSphere(_l1, _g1, _l2, _g2, unitLength)
					: DistanceEllipsoid(_l1, _g1, _l2, _g2, unitLength);
				//
				// Correct #PR160
				//
				if(edtHeight1.Text != string.Empty && edtHeight2.Text != string.Empty)
				{
					// Heights are read as being in the same unit as the distance. Example: a
					// ground distance of 3 and heights 10 and 14 give sqrt(9+16) = 5.
					double h1 = double.Parse(edtHeight1.Text);
					double h2 = double.Parse(edtHeight2.Text);
					double h = h1 > h2 ? h1 - h2 : h2 - h1;
					//
					_d = Math.Sqrt(_d*_d + h*h);
				}
				//
				edtDist.Text = _d.ToString();
				// When both times are equal the elapsed time is zero, so no speed is shown.
				if(time1.Value != time2.Value)
				{
					// The distance is parsed back from the text just written, so speed uses the
					// same value the user sees.
					edtSpeed.Text = Speed(double.Parse(edtDist.Text), time1.Value, time2.Value, unitTime).ToString();
				}
			}
			catch{}
		}

		/// <summary>
		/// Distance in SPHERE
		/// </summary>
		public static double DistanceSphere(double l1, double g1, double l2, double g2, UnitsLength unitLength)
		{
			double _distG = g2-g1;
			double _sinL1 = Math.Sin(l1*Math.PI/180);
			double _sinL2 = Math.Sin(l2*Math.PI/180);
			double _cosL1 = Math.Cos(l1*Math.PI/180);
			double _cosL2 = Math.Cos(l2*Math.PI/180);
			double _cosDistG = Math.Cos(_distG*Math.PI/180);

			// The spherical law of cosines gives the cosine of the central angle between the two
			// points.
			double d = _sinL1 * _sinL2 + _cosL1 * _cosL2 * _cosDistG;
			// The central angle is kept in degrees. One degree is 60 nautical miles, or 111.12 km
			// (60 × 1.852). Any other unit returns the angle in degrees. Rounding can take the cosine
			// of two equal points just above 1, which counts as 1.
			d = Math.Acos(Math.Min(d, 1.0)) * 180 / Math.PI;
			//
			switch(unitLength)
			{
				case UnitsLength.NauticalMile: 
					d = 60 * d; 
					break;
				case UnitsLength.Kilometer: 
					d = 111.12 * d; 
					break;
				case UnitsLength.Meter: 
					d = 111120 * d; 
					break;
			}
			return d;
		}
		
		/// <summary>
		/// Convert distance
		/// </summary>
		public static double ConvDistance(double s, UnitsLength unitLengthFrom, UnitsLength unitLengthTo)
		{
			// Converts through metres. Example: 1 nautical mile becomes 1852 m, then 1.852 km.
			double d = s;
			//
			switch(unitLengthFrom)
			{
				case UnitsLength.NauticalMile: 
					d = d * 1852; 
					break;
				case UnitsLength.Kilometer: 
					d = d * 1000;
					break;
				case UnitsLength.Meter: 
					break;
			}
			switch(unitLengthTo)
			{
				case UnitsLength.NauticalMile: 
					d = d / 1852; 
					break;
				case UnitsLength.Kilometer: 
					d = d / 1000; 
					break;
				case UnitsLength.Meter: 
					break;
			}
			return d;
		}

		/// <summary>
		/// Distance in ELLIPSOID
		/// </summary>
		public static double DistanceEllipsoid(double l1, double g1, double l2, double g2, UnitsLength unitLength)
		{
			// Starts from an equatorial radius of 6378137 m and shrinks it as the mean latitude
			// moves away from the equator. At mean latitude 0 the factor is exactly 1.
			double a = 6378137.0 * (1.0 - 0.0033493 * Math.Pow(Math.Sin((l1 + l2) / 2 * Math.PI / 180), 2));
			// This is the same law of cosines as in DistanceSphere, rearranged, because cos(l1 -
			// l2) = cos l1 cos l2 + sin l1 sin l2.
			double d = (Math.Cos(g1*Math.PI/180 - g2*Math.PI/180)-1)*Math.Cos(l1*Math.PI/180)*Math.Cos(l2*Math.PI/180)+Math.Cos(l1*Math.PI/180-l2*Math.PI/180);
			// The arc length in metres is the radius times the central angle in radians. Units not
			// listed below stay in metres.
			d = a * (Math.Acos(d));
			//
			switch(unitLength)
			{
				case UnitsLength.NauticalMile: 
					d = d / 1852; 
					break;
				case UnitsLength.Kilometer: 
					d = d / 1000; 
					break;
				case UnitsLength.Meter: 
					break;
			}
			return d;
		}

		/// <summary>
		/// Convert speed
		/// </summary>
		public static double ConvSpeed(double v, UnitsSpeed unitSpeedFrom, UnitsSpeed unitSpeedTo)
		{
			// Converts through metres per second. Example: 36 km/h becomes 10 m/s, which is about
			// 19.44 knots.
			double r = v;
			//
			switch(unitSpeedFrom)
			{
				case UnitsSpeed.Knots:
					r = r * 1852 / 3600;
					break;
				case UnitsSpeed.KilometerPerHour:
					r = r * 1000 / 3600;
					break;
				case UnitsSpeed.MeterPerSecond:
					break;
			}
			switch(unitSpeedTo)
			{
				case UnitsSpeed.Knots:
					r = r * 3600 / 1852;
					break;
				case UnitsSpeed.KilometerPerHour:
					r = r * 3600 / 1000;
					break;
				case UnitsSpeed.MeterPerSecond:
					break;
			}
			return r;
		}

		/// <summary>
		/// Compute speed
		/// </summary>
		public static double Speed(double d, DateTime dt1, DateTime dt2, UnitsTime unitTime)
		{
			// Uses the absolute time difference, so the order of the two times does not matter.
			// Example: 120 km over 1 h 30 min with Hour gives 80.
			TimeSpan ts = (dt2 > dt1) ? dt2-dt1 : dt1-dt2;
			double v = 0.0;
			//
			switch(unitTime)
			{
				case UnitsTime.Second:
					v = d / ts.TotalSeconds;
					break;
				case UnitsTime.Minute:
					v = d / ts.TotalMinutes;
					break;
				case UnitsTime.Hour:
					v = d / ts.TotalHours;
					break;
			}
			return v;
		}

		/// <summary>
		/// Compute acceleration
		/// </summary>
		public static double Acceleration(double v1, double v2, DateTime dt1, DateTime dt2)
		{
			TimeSpan ts = (dt2 > dt1) ? dt2-dt1 : dt1-dt2;
			// Dividing by 9.81 gives the result in multiples of standard gravity. A speed change
			// of 9.81 m/s in 1 s returns 1.
			double a = (v2-v1) / (ts.TotalSeconds);
			//
			return a/9.81;
		}

		/// <summary>
		/// Compute direction between 2 points
		/// (WGS84 coordinates)
		/// </summary>
		public static double Direction(double l1, double g1, double l2, double g2)
		{
			double h = 0.0;
			// Works on the absolute differences in degrees, first finding the angle within a
			// quadrant and then turning it into a full 0–360 heading.
			double dG = (g2>g1) ? g2-g1 : g1-g2;
			double dL = (l2>l1) ? l2-l1 : l1-l2;
			if(dG == 0)
			{
				h = 0.0;
			}
			else if(dL == 0)
			{
				h = 90;
			}
			else
			{
				// Example: dG = 1 and dL = 1 gives 90 - 45 = 45. With point 2 north-east of point
				// 1 this stays 45.
				h = 90.0-Math.Acos(dG / Math.Sqrt(dG*dG+dL*dL))*180.0/Math.PI;
			}
			//
			//Second Quadrant
			if(g2-g1>=0 && l2-l1<0) 
				h = 180-h;
			//
			//Third Quadrant
			if(g2-g1<0 && l2-l1<=0) 
				h = 180+h;
			//
			//Fourth Quadrant
			if(g2-g1<0 && l2-l1>0) 
				h = 360-h;
			//
			return h;
		}


		#region Events
		/// <summary>
		/// Shared by the coordinate, height and time inputs, so every edit recomputes everything.
		/// </summary>
		private void Value_TextChanged(object sender, System.EventArgs e)
		{
			Calculate();
		}

		private void rbSphere_CheckedChanged(object sender, System.EventArgs e)
		{
			Calculate();
		}

		private void rbEllipsoid_CheckedChanged(object sender, System.EventArgs e)
		{
			Calculate();
		}

		private void edtConvDec_TextChanged(object sender, System.EventArgs e)
		{
			// Returns when the change came from edtConvGeo_TextChanged writing this box.
			if(set_edtConvDec) return;
			try
			{
				errorProvider.SetError(edtConvGeoDeg, "");
				errorProvider.SetError(edtConvGeoMin, "");
				errorProvider.SetError(edtConvGeoSec, "");
				// An empty box counts as 0. Text that does not parse lands in the empty catch and
				// the other boxes are left unchanged.
				double x1 = edtConvDec.Text.Trim().Length == 0 ? 0 : double.Parse(edtConvDec.Text.Trim());
				set_edtConvGeo = true;
				//
				edtConvGeoDeg.Text = x1 < 0 ? "-" : "";
				// The degree text is built in two assignments. The first one's TextChanged is
				// suppressed by set_edtConvGeo.
				edtConvGeoDeg.Text += Math.Floor(Math.Abs(x1)).ToString("000");
				// The fractional part is taken in decimal arithmetic. Example: 12.5 gives "012",
				// then minutes "30" and seconds "00". For -12.5 the degrees read "-012".
				edtConvGeoMin.Text = Math.Floor((Math.Abs((decimal)x1) - Math.Floor(Math.Abs((decimal)x1))) * 60).ToString("00");
				edtConvGeoSec.Text = Math.Floor((Math.Abs((decimal)x1)-Math.Floor(Math.Abs((decimal)x1)))*3600%60).ToString("00");
			}
			catch{}
			finally
			{
				set_edtConvGeo = false;
			}			
		}

		private void edtConvGeo_TextChanged(object sender, System.EventArgs e)
		{
			// Returns while edtConvDec_TextChanged is filling these boxes.
			if(set_edtConvGeo) return;
			try
			{
				errorProvider.SetError(edtConvGeoDeg, "");
				errorProvider.SetError(edtConvGeoMin, "");
				errorProvider.SetError(edtConvGeoSec, "");
				double d = edtConvGeoDeg.Text.Trim().Length == 0 ? 0 : double.Parse(edtConvGeoDeg.Text.Trim());
				double m = edtConvGeoMin.Text.Trim().Length == 0 ? 0 : double.Parse(edtConvGeoMin.Text.Trim());
				// Out-of-range degrees or minutes mark the box with an error and leave the decimal
				// box as it was. Seconds are only read after both checks pass.
				if(d < -180 || d > 180) 
				{
					errorProvider.SetError(edtConvGeoDeg, "-180..180");
					return;
				}
				if(m < 0 || m > 59)
				{
					errorProvider.SetError(edtConvGeoMin, "0..59");
					return;
				}
				double s = edtConvGeoSec.Text.Trim().Length == 0 ? 0 : double.Parse(edtConvGeoSec.Text.Trim());
				if(s < 0 || s > 59)
				{
					errorProvider.SetError(edtConvGeoSec, "0..59");
					return;
				}
				// The magnitude is rebuilt from the absolute degrees. Example: -12° 30′ 0″ gives
				// 12.5.
				double x = Math.Abs(d)+((m*60+s)/3600.0);
				set_edtConvDec = true;
				//
				edtConvDec.Text = edtConvGeoDeg.Text.Trim().StartsWith("-") ? "-" : "";
				edtConvDec.Text += x;
			}
			catch{}
			finally
			{
				set_edtConvDec = false;
			}
		}
		#endregion

	}
}
