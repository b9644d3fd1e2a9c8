using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Jasta
{
	// SHELL: replaced by the map image (issue 6).
	public class MapImage : PictureBox
	{
		public enum MouseMode { meassureDistance, findTrackPoint }
		public int MapScale = 100;
		public bool PaintMarkCross;
		public bool PaintWaypointFlag;
		public GpsPoint Mark;
		public PointF CoordTopLeft;
		public PointF CoordBottomRight;
		public void LoadMap(string path, PointF topLeft, PointF bottomRight) { }
		public void LoadTrack(ArrayList arTrack) { }
		public void LoadWaypoints(ArrayList arPoint) { }
		public GpsPoint GetTrackPointAt(int index) { return null; }
		public Point GpsToPoint(double lon, double lat) { return Point.Empty; }
		public PointF PointToGps(int x, int y) { return PointF.Empty; }
		public void PaintTrack(Graphics g, Point offset) { }
		public void PaintMark(Graphics g, Point offset) { }
		public void PaintWaypoints(Graphics g, Point offset) { }
		public void SetMouseMode(MouseMode mode) { }
	}
}
