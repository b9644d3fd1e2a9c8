/*
 * Reads NMEA sentences from a serial GPS at 4800 baud into lists of track points and waypoints,
 * then writes them as GPX through the main form's writer methods. The caller sets Port and
 * Filename before showing the dialog. Download opens the port and starts a 200 ms timer that takes
 * whatever has arrived, cuts it into lines and parses each one. The height from $GPGGA is matched
 * to the $GPRMC of the same time in either order through rmcTime, ggaTime and ggaHeight. Stop, or
 * three seconds without data, closes the port and, when anything arrived, writes the file, updates
 * Filename and returns OK.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml;

namespace Jasta
{
	/// <summary>
	/// Downloads track points and waypoints as NMEA 0183 sentences from a GPS receiver on a
	/// serial port and writes them to a GPX file.
	/// </summary>
	public class FrmGPSDownload : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.Label lblFile;
		private System.Windows.Forms.TextBox edtFile;
		private System.Windows.Forms.Button btnFile;
		private System.Windows.Forms.Label lblCount;
		private System.Windows.Forms.Button btnDownload;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Timer timer;

		public int Port;
		public string Filename = "";

		private SerialPort serialPort = null;
		/// <summary>
		/// Holds the tail of the serial data that has no line end yet; it carries over from one
		/// timer tick to the next.
		/// </summary>
		private string received = "";
		private DateTime lastReceived;
		private ArrayList arTrack = new ArrayList();
		private ArrayList arWaypoint = new ArrayList();
		// The height of a $GPGGA belongs to the $GPRMC of the same time, whichever comes first.
		private string rmcTime = null, ggaTime = null;
		private double ggaHeight = 0;

		public FrmGPSDownload()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblPort = new System.Windows.Forms.Label();
			this.lblFile = new System.Windows.Forms.Label();
			this.edtFile = new System.Windows.Forms.TextBox();
			this.btnFile = new System.Windows.Forms.Button();
			this.lblCount = new System.Windows.Forms.Label();
			this.btnDownload = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.timer = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();
			// 
			// lblPort
			// 
			this.lblPort.Location = new System.Drawing.Point(8, 10);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(330, 20);
			this.lblPort.TabIndex = 0;
			// 
			// lblFile
			// 
			this.lblFile.Location = new System.Drawing.Point(8, 38);
			this.lblFile.Name = "lblFile";
			this.lblFile.Size = new System.Drawing.Size(60, 20);
			this.lblFile.TabIndex = 1;
			this.lblFile.Text = "GPX file:";
			// 
			// edtFile
			// 
			this.edtFile.Location = new System.Drawing.Point(70, 36);
			this.edtFile.Name = "edtFile";
			this.edtFile.Size = new System.Drawing.Size(240, 20);
			this.edtFile.TabIndex = 2;
			// 
			// btnFile
			// 
			this.btnFile.Location = new System.Drawing.Point(314, 35);
			this.btnFile.Name = "btnFile";
			this.btnFile.Size = new System.Drawing.Size(24, 22);
			this.btnFile.TabIndex = 3;
			this.btnFile.Text = "...";
			this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
			// 
			// lblCount
			// 
			this.lblCount.Location = new System.Drawing.Point(8, 68);
			this.lblCount.Name = "lblCount";
			this.lblCount.Size = new System.Drawing.Size(330, 20);
			this.lblCount.TabIndex = 4;
			// 
			// btnDownload
			// 
			this.btnDownload.Location = new System.Drawing.Point(182, 96);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(75, 23);
			this.btnDownload.TabIndex = 5;
			this.btnDownload.Text = "Download";
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(263, 96);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "Cancel";
			// 
			// timer
			// 
			this.timer.Interval = 200;
			this.timer.Tick += new System.EventHandler(this.timer_Tick);
			// 
			// FrmGPSDownload
			// 
			this.AcceptButton = this.btnDownload;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(346, 128);
			this.Controls.Add(this.lblPort);
			this.Controls.Add(this.lblFile);
			this.Controls.Add(this.edtFile);
			this.Controls.Add(this.btnFile);
			this.Controls.Add(this.lblCount);
			this.Controls.Add(this.btnDownload);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmGPSDownload";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "GPS download";
			this.Load += new System.EventHandler(this.FrmGPSDownload_Load);
			this.Closed += new System.EventHandler(this.FrmGPSDownload_Closed);
			this.ResumeLayout(false);
		}
		#endregion

		private void FrmGPSDownload_Load(object sender, EventArgs e)
		{
			lblPort.Text = "Port: COM" + Port;
			edtFile.Text = Filename;
			ShowCount();
		}

		private void FrmGPSDownload_Closed(object sender, EventArgs e)
		{
			timer.Stop();
			if (serialPort != null)
				serialPort.Close();
		}

		private void btnFile_Click(object sender, EventArgs e)
		{
			SaveFileDialog dlg = new SaveFileDialog();
			dlg.Filter = "GPX (*.gpx)|*.gpx";
			dlg.DefaultExt = "gpx";
			dlg.FileName = edtFile.Text;
			if (dlg.ShowDialog(this) == DialogResult.OK)
				edtFile.Text = dlg.FileName;
		}

		// Starts the download, or stops it while it runs.
		private void btnDownload_Click(object sender, EventArgs e)
		{
			if (serialPort != null)
			{
				StopDownload();
				return;
			}
			// With no file name the save dialog is offered once; if the name is still empty,
			// nothing starts.
			if (edtFile.Text == "")
				btnFile_Click(sender, e);
			if (edtFile.Text == "")
				return;
			try
			{
				serialPort = new SerialPort("COM" + Port, 4800, Parity.None, 8, StopBits.One);
				serialPort.Open();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, serialPort.PortName + ": " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				serialPort = null;
				return;
			}
			// Each download starts from empty lists, no partial line and no pending time match, so
			// a second run in the same dialog does not append to the first.
			arTrack.Clear();
			arWaypoint.Clear();
			received = "";
			rmcTime = ggaTime = null;
			lastReceived = DateTime.Now;
			btnDownload.Text = "Stop";
			timer.Start();
		}

		// Reads what has come; 3 seconds of silence end the download.
		private void timer_Tick(object sender, EventArgs e)
		{
			// Mono's ReadExisting waits for data when none is there.
			if (serialPort.BytesToRead == 0)
			{
				if ((DateTime.Now - lastReceived).TotalSeconds > 3)
					StopDownload();
				return;
			}
			lastReceived = DateTime.Now;
			received += serialPort.ReadExisting();
			int i;
			// Only complete lines are parsed; Trim drops the carriage return of a CR LF ending,
			// and the unfinished rest waits in received for the next tick.
			while ((i = received.IndexOf('\n')) >= 0)
			{
				ParseSentence(received.Substring(0, i).Trim());
				received = received.Substring(i + 1);
			}
			ShowCount();
		}

		private void ShowCount()
		{
			lblCount.Text = arTrack.Count + " track points, " + arWaypoint.Count + " waypoints";
		}

		// Writes what came to the file and closes with OK; with nothing the form stays open.
		private void StopDownload()
		{
			timer.Stop();
			serialPort.Close();
			serialPort = null;
			btnDownload.Text = "Download";
			if (arTrack.Count + arWaypoint.Count == 0)
				return;
			Filename = edtFile.Text;
			FrmMain frmMain = FrmMain.MainForm;
			// Waypoints are written before the single track, and all track points go into one
			// trkseg.
			XmlTextWriter xmlWriter = frmMain.WriteGpxStart(Filename);
			foreach (GpsPoint pt in arWaypoint)
				frmMain.WriteGpxWaypoint(xmlWriter, pt);
			if (arTrack.Count > 0)
			{
				xmlWriter.WriteStartElement("trk");
				xmlWriter.WriteStartElement("trkseg");
				foreach (GpsPoint pt in arTrack)
					frmMain.WriteGpxTrackpoint(xmlWriter, pt);
				xmlWriter.WriteEndElement();
				xmlWriter.WriteEndElement();
			}
			frmMain.WriteGpxEnd(xmlWriter);
			// Setting DialogResult closes the modal dialog, and the Closed handler then finds
			// serialPort already null.
			DialogResult = DialogResult.OK;
		}

		// One sentence "$GPxxx,...*hh": a valid $GPRMC gives a track point, $GPGGA its height,
		// $GPWPL a waypoint. Others, and those with a wrong checksum, are skipped.
		private void ParseSentence(string line)
		{
			int star = line.LastIndexOf('*');
			if (!line.StartsWith("$") || star < 0 || star + 3 != line.Length)
				return;
			int sum = 0;
			// The checksum is the XOR of every character between the dollar sign and the star, and
			// it must equal the two uppercase hex digits after the star.
			for (int i = 1; i < star; i++)
				sum ^= line[i];
			if (line.Substring(star + 1) != sum.ToString("X2"))
				return;
			string[] f = line.Substring(1, star - 1).Split(',');
			if (f[0] == "GPRMC" && f.Length > 9 && f[2] == "A")
			{
				// Field 9 is the date as ddMMyy and the first six characters of field 1 are the
				// time as HHmmss, both read as UTC.
				DateTime time = DateTime.ParseExact(f[9] + f[1].Substring(0, 6), "ddMMyyHHmmss", CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
				GpsPoint pt = new GpsPoint(Degrees(f[3], f[4]), Degrees(f[5], f[6]), f[1] == ggaTime ? ggaHeight : 0, time);
				arTrack.Add(pt);
				rmcTime = f[1];
			}
			else if (f[0] == "GPGGA" && f.Length > 9)
			{
				ggaTime = f[1];
				double.TryParse(f[9], NumberStyles.Float, CultureInfo.InvariantCulture, out ggaHeight);
				// When the $GPGGA arrives second, its height goes onto the last track point, the
				// one that set rmcTime.
				if (ggaTime == rmcTime)
					((GpsPoint)arTrack[arTrack.Count - 1]).Height = ggaHeight;
			}
			else if (f[0] == "GPWPL" && f.Length > 5)
			{
				GpsPoint pt = new GpsPoint(Degrees(f[1], f[2]), Degrees(f[3], f[4]), 0, DateTime.UtcNow);
				pt.Name = f[5];
				arWaypoint.Add(pt);
			}
		}

		// "ddmm.mmmm" or "dddmm.mmmm" with N/S or E/W in decimal degrees.
		private static double Degrees(string value, string hemisphere)
		{
			double v = double.Parse(value, CultureInfo.InvariantCulture);
			// Example: 4807.038 gives 48 whole degrees plus 7.038 / 60 of a degree, so 48.1173;
			// with S or W the result turns negative.
			double deg = Math.Floor(v / 100) + (v % 100) / 60;
			return hemisphere == "S" || hemisphere == "W" ? -deg : deg;
		}
	}
}
