using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Jasta
{
	/// <summary>
	/// Height profile of the track: height in metres over the distance along the track, with
	/// the marked point as a vertical line.
	/// </summary>
	public class FrmProfile : System.Windows.Forms.Form
	{
		private ArrayList arTrack;
		private GpsPoint mark;

		public FrmProfile()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.UserPaint, true);
		}

		public void LoadTrack(ArrayList arTrack)
		{
			this.arTrack = arTrack;
			Invalidate();
		}

		public GpsPoint Mark
		{
			get { return mark; }
			set
			{
				mark = value;
				Invalidate();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// FrmProfile
			// 
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(400, 220);
			this.Name = "FrmProfile";
			this.ShowInTaskbar = false;
			this.Text = "Profile";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.FrmProfile_Paint);
		}
		#endregion

		private void FrmProfile_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (arTrack == null || arTrack.Count == 0)
				return;
			double hMin = double.MaxValue, hMax = double.MinValue;
			foreach (GpsPoint pt in arTrack)
			{
				hMin = Math.Min(hMin, pt.Height);
				hMax = Math.Max(hMax, pt.Height);
			}
			// DistanceTrack grows along the track, so the first and last points span the x axis.
			double d0 = ((GpsPoint)arTrack[0]).DistanceTrack;
			double d1 = ((GpsPoint)arTrack[arTrack.Count - 1]).DistanceTrack;
			Graphics g = e.Graphics;
			string sMax = hMax.ToString("0") + " m", sMin = hMin.ToString("0") + " m";
			string unit = " " + JastaSettings.ToString(FrmMain.Settings.UnitLength), sEnd = d1.ToString("0.00") + unit;
			int left = (int)Math.Max(g.MeasureString(sMax, Font).Width, g.MeasureString(sMin, Font).Width) + 4;
			Rectangle r = new Rectangle(left, 8, ClientSize.Width - left - 8, ClientSize.Height - Font.Height - 16);
			if (r.Width < 1 || r.Height < 1)
				return;
			g.DrawRectangle(Pens.Gray, r);
			g.DrawString(sMax, Font, Brushes.Black, 0, r.Top);
			g.DrawString(sMin, Font, Brushes.Black, 0, r.Bottom - Font.Height);
			g.DrawString(d0.ToString("0.00") + unit, Font, Brushes.Black, r.Left, r.Bottom + 4);
			g.DrawString(sEnd, Font, Brushes.Black, r.Right - g.MeasureString(sEnd, Font).Width, r.Bottom + 4);

			// A single point sits at the left, a flat track in the middle.
			float X(GpsPoint pt) => (float)(r.Left + (d1 > d0 ? (pt.DistanceTrack - d0) / (d1 - d0) : 0) * r.Width);
			PointF[] pts = new PointF[arTrack.Count];
			for (int i = 0; i < pts.Length; i++)
			{
				GpsPoint pt = (GpsPoint)arTrack[i];
				pts[i] = new PointF(X(pt), (float)(r.Bottom - (hMax > hMin ? (pt.Height - hMin) / (hMax - hMin) : 0.5) * r.Height));
			}
			if (pts.Length > 1)
				g.DrawLines(Pens.Blue, pts);
			// A mark of another track is not drawn.
			if (mark != null && arTrack.Contains(mark))
				g.DrawLine(Pens.Red, X(mark), r.Top, X(mark), r.Bottom);
		}
	}
}
