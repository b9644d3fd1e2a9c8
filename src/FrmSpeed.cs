/*
 * Shows a track's points as a dialog: a list sorted by speed, fastest first, beside a polar speed
 * image of the same track. The constructor fills the rows and hands the track to the image. Each
 * row keeps its point's track index, so after the dialog closes with OK, by the button or by a
 * double-click, the caller reads the picked point through SelectedTrackIndex.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;

namespace Jasta
{
	/// <summary>
	/// Lists the track's points by speed, fastest first, beside the polar diagram of the track.
	/// </summary>
	public class FrmSpeed : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListView lvSpeed;
		private System.Windows.Forms.ColumnHeader chTime;
		private System.Windows.Forms.ColumnHeader chSpeed;
		private System.Windows.Forms.ColumnHeader chDirection;
		private Jasta.PolarSpeedImage pic;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;

		public FrmSpeed(ArrayList track)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The speed column's header gets the speed unit from the settings, in brackets.
			this.chSpeed.Text += " [" + JastaSettings.ToString(FrmMain.Settings.UnitSpeed) + "]";
			// OrderByDescending is stable, so points of equal speed keep their track order. The
			// row's Tag is the point's index in the track.
			foreach (int i in Enumerable.Range(0, track.Count).OrderByDescending(i => ((GpsPoint)track[i]).Speed))
			{
				GpsPoint pt = (GpsPoint)track[i];
				ListViewItem it = new ListViewItem(new string[] {pt.Time.ToString(), pt.Speed.ToString("0.00"), pt.Direction.ToString("0") + "°"});
				it.Tag = i;
				this.lvSpeed.Items.Add(it);
			}
			this.pic.LoadTrack(track);
		}

		/// <summary>
		/// Index in the track of the chosen row, -1 when no row is chosen.
		/// </summary>
		public int SelectedTrackIndex
		{
			// MultiSelect is off, so at most one row is selected; its Tag holds the boxed int set
			// in the constructor.
			get { return this.lvSpeed.SelectedItems.Count > 0 ? (int)this.lvSpeed.SelectedItems[0].Tag : -1; }
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lvSpeed = new System.Windows.Forms.ListView();
			this.chTime = new System.Windows.Forms.ColumnHeader();
			this.chSpeed = new System.Windows.Forms.ColumnHeader();
			this.chDirection = new System.Windows.Forms.ColumnHeader();
			this.pic = new Jasta.PolarSpeedImage();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvSpeed
			// 
			this.lvSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.lvSpeed.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {this.chTime, this.chSpeed, this.chDirection});
			this.lvSpeed.FullRowSelect = true;
			this.lvSpeed.HideSelection = false;
			this.lvSpeed.Location = new System.Drawing.Point(8, 8);
			this.lvSpeed.MultiSelect = false;
			this.lvSpeed.Name = "lvSpeed";
			this.lvSpeed.Size = new System.Drawing.Size(320, 320);
			this.lvSpeed.TabIndex = 0;
			this.lvSpeed.View = System.Windows.Forms.View.Details;
			this.lvSpeed.DoubleClick += new System.EventHandler(this.lvSpeed_DoubleClick);
			// 
			// chTime
			// 
			this.chTime.Text = "Time";
			this.chTime.Width = 140;
			// 
			// chSpeed
			// 
			this.chSpeed.Text = "Speed";
			this.chSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.chSpeed.Width = 90;
			// 
			// chDirection
			// 
			this.chDirection.Text = "Direction";
			this.chDirection.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.chDirection.Width = 65;
			// 
			// pic
			// 
			this.pic.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.pic.Location = new System.Drawing.Point(336, 8);
			this.pic.Name = "pic";
			this.pic.Size = new System.Drawing.Size(320, 320);
			this.pic.TabIndex = 1;
			this.pic.TabStop = false;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(500, 336);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(581, 336);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			// 
			// FrmSpeed
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(664, 367);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.pic);
			this.Controls.Add(this.lvSpeed);
			this.MinimizeBox = false;
			this.Name = "FrmSpeed";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Speed";
			this.ResumeLayout(false);
		}
		#endregion

		private void lvSpeed_DoubleClick(object sender, System.EventArgs e)
		{
			// Setting DialogResult closes the modal dialog as OK, the same as the OK button.
			this.DialogResult = DialogResult.OK;
		}
	}
}
