using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Jasta
{
	/// <summary>
	/// Map image with the track, the marked point and the waypoints drawn over it. Its corners
	/// lie at CoordTopLeft and CoordBottomRight (X longitude, Y latitude); Image holds the map at
	/// MapScale percent of its own size, so its pixels are those shown.
	/// </summary>
	public class MapImage : PictureBox
	{
		public enum MouseMode { measureDistance, findTrackPoint }
		public bool PaintMarkCross;
		public bool PaintWaypointFlag;
		public PointF CoordTopLeft { get; private set; }
		public PointF CoordBottomRight { get; private set; }
		private int mapScale = 100;
		private Image map;
		private GpsPoint mark;
		private ArrayList arTrack;
		private ArrayList arWaypoint;
		private MouseMode mouseMode;
		// Ends of the measured line (longitude, latitude); equal ends draw nothing.
		private PointF measureFrom, measureTo;

		public MapImage()
		{
			SetMouseMode(MouseMode.findTrackPoint);
		}

		/// <summary>
		/// Loads the map image; with an empty path a blank white image for the area, at most 1000
		/// pixels a side, its longitude shortened by the cosine of the latitude.
		/// </summary>
		public void LoadMap(string path, PointF topLeft, PointF bottomRight)
		{
			CoordTopLeft = topLeft;
			CoordBottomRight = bottomRight;
			if (map != null)
				map.Dispose();
			if (path != "")
			{
				map = Image.FromFile(path);
			}
			else
			{
				double w = (bottomRight.X - topLeft.X) * Math.Cos((topLeft.Y + bottomRight.Y) * Math.PI / 360), h = topLeft.Y - bottomRight.Y;
				double f = 1000 / Math.Max(Math.Max(w, h), 1e-9);
				Bitmap bmp = new Bitmap(Math.Max(1, (int)(w * f)), Math.Max(1, (int)(h * f)));
				using (Graphics g = Graphics.FromImage(bmp))
					g.Clear(Color.White);
				map = bmp;
			}
			MapScale = mapScale;
		}

		/// <summary>
		/// Percent of the map's own size; Image and the control take that size.
		/// </summary>
		public int MapScale
		{
			get { return mapScale; }
			set
			{
				mapScale = value;
				if (map == null)
					return;
				Image old = Image;
				Image = new Bitmap(map, Math.Max(1, map.Width * value / 100), Math.Max(1, map.Height * value / 100));
				ClientSize = Image.Size;
				if (old != null)
					old.Dispose();
			}
		}

		public GpsPoint Mark
		{
			get { return mark; }
			set { mark = value; Invalidate(); }
		}

		public void LoadTrack(ArrayList arTrack)
		{
			this.arTrack = arTrack;
			Invalidate();
		}

		public void LoadWaypoints(ArrayList arPoint)
		{
			arWaypoint = arPoint;
			Invalidate();
		}

		public GpsPoint GetTrackPointAt(int index)
		{
			return arTrack != null && index >= 0 && index < arTrack.Count ? arTrack[index] as GpsPoint : null;
		}

		public Point GpsToPoint(double lon, double lat)
		{
			return new Point((int)((lon - CoordTopLeft.X) / (CoordBottomRight.X - CoordTopLeft.X) * ClientSize.Width),
				(int)((CoordTopLeft.Y - lat) / (CoordTopLeft.Y - CoordBottomRight.Y) * ClientSize.Height));
		}

		public PointF PointToGps(int x, int y)
		{
			return new PointF(CoordTopLeft.X + (CoordBottomRight.X - CoordTopLeft.X) * x / ClientSize.Width,
				CoordTopLeft.Y - (CoordTopLeft.Y - CoordBottomRight.Y) * y / ClientSize.Height);
		}

		private Point ToPixel(GpsPoint pt, Point offset)
		{
			Point p = GpsToPoint(pt.Longitude, pt.Latitude);
			p.Offset(offset.X, offset.Y);
			return p;
		}

		/// <summary>
		/// Lines within a segment in the segment colour, the steps from one segment or track to
		/// the next in the track colour. Until the colour button sets them: red and a light red,
		/// two pixels wide.
		/// </summary>
		public void PaintTrack(Graphics g, Point offset)
		{
			if (arTrack == null)
				return;
			JastaSettings s = FrmMain.Settings;
			Color colSegment = s.DrawTrackSegmentColor.IsEmpty ? Color.Red : s.DrawTrackSegmentColor;
			Color colTrack = s.DrawTrackColor.IsEmpty ? ColorHSL.ModifyBrightness(colSegment, 1.5) : s.DrawTrackColor;
			int width = s.DrawTrackWidth > 0 ? s.DrawTrackWidth : 2;
			using (Pen penSegment = new Pen(colSegment, width), penTrack = new Pen(colTrack, width))
			{
				for (int i = 1; i < arTrack.Count; i++)
				{
					GpsPoint pt1 = arTrack[i - 1] as GpsPoint, pt2 = arTrack[i] as GpsPoint;
					bool sameSegment = pt1.SegmentNr == pt2.SegmentNr && pt1.TrackNr == pt2.TrackNr;
					g.DrawLine(sameSegment ? penSegment : penTrack, ToPixel(pt1, offset), ToPixel(pt2, offset));
				}
			}
		}

		public void PaintMark(Graphics g, Point offset)
		{
			if (mark == null)
				return;
			Point p = ToPixel(mark, offset);
			using (Pen pen = new Pen(Color.Blue, 2))
			{
				g.DrawLine(pen, p.X - 10, p.Y, p.X + 10, p.Y);
				g.DrawLine(pen, p.X, p.Y - 10, p.X, p.Y + 10);
			}
		}

		/// <summary>
		/// A flag on a pole standing on each waypoint, its name beside the flag.
		/// </summary>
		public void PaintWaypoints(Graphics g, Point offset)
		{
			if (arWaypoint == null)
				return;
			foreach (GpsPoint pt in arWaypoint)
			{
				Point p = ToPixel(pt, offset);
				g.DrawLine(Pens.Black, p.X, p.Y, p.X, p.Y - 16);
				g.FillPolygon(Brushes.DarkGreen, new Point[] { new Point(p.X, p.Y - 16), new Point(p.X + 10, p.Y - 12), new Point(p.X, p.Y - 8) });
				g.DrawString(pt.Name, Font, Brushes.Black, p.X + 11, p.Y - 20);
			}
		}

		public void SetMouseMode(MouseMode mode)
		{
			mouseMode = mode;
			Cursor = mode == MouseMode.findTrackPoint ? Cursors.Hand : Cursors.Cross;
			measureFrom = measureTo = PointF.Empty;
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			PaintTrack(e.Graphics, Point.Empty);
			if (PaintWaypointFlag)
				PaintWaypoints(e.Graphics, Point.Empty);
			if (PaintMarkCross)
				PaintMark(e.Graphics, Point.Empty);
			if (measureFrom != measureTo)
			{
				// Length in the list's unit and calculating model; Acos of a value rounded just
				// above 1 gives NaN for very short lines.
				double d = FrmMain.Settings.CalculatingModel == 1 ?
					FrmCalc.DistanceEllipsoid(measureFrom.Y, measureFrom.X, measureTo.Y, measureTo.X, FrmMain.Settings.UnitLength) :
					FrmCalc.DistanceSphere(measureFrom.Y, measureFrom.X, measureTo.Y, measureTo.X, FrmMain.Settings.UnitLength);
				string text = (double.IsNaN(d) ? 0.0 : d).ToString("0.000") + " " + JastaSettings.ToString(FrmMain.Settings.UnitLength);
				Point p = GpsToPoint(measureTo.X, measureTo.Y);
				e.Graphics.DrawLine(Pens.Black, GpsToPoint(measureFrom.X, measureFrom.Y), p);
				e.Graphics.FillRectangle(Brushes.White, new RectangleF(p, e.Graphics.MeasureString(text, Font)));
				e.Graphics.DrawString(text, Font, Brushes.Black, p);
			}
		}

		/// <summary>
		/// Measuring, a press starts a new line; finding, it selects the nearest track point in
		/// the main list, which marks it here.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (mouseMode == MouseMode.measureDistance)
			{
				measureFrom = measureTo = PointToGps(e.X, e.Y);
				Invalidate();
			}
			else if (arTrack != null && arTrack.Count > 0)
			{
				int best = 0;
				long bestDist = long.MaxValue;
				for (int i = 0; i < arTrack.Count; i++)
				{
					Point p = ToPixel(arTrack[i] as GpsPoint, Point.Empty);
					long dist = (long)(p.X - e.X) * (p.X - e.X) + (long)(p.Y - e.Y) * (p.Y - e.Y);
					if (dist < bestDist)
					{
						best = i;
						bestDist = dist;
					}
				}
				FrmMain.MainForm.SelectTrackIndex(best);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (mouseMode == MouseMode.measureDistance && e.Button == MouseButtons.Left)
			{
				measureTo = PointToGps(e.X, e.Y);
				Invalidate();
			}
		}
	}
}
