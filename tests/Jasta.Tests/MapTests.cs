/*
 * Tests the map window and its image and panel controls: coordinate conversion and scaling, track
 * colours, distance measuring, scrolling and the brightness helper. The main window's map check
 * box is tested as well. NewMap builds a window with a blank map and a track of two segments.
 * Paint renders the image control into a bitmap by calling its OnPaint directly.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Jasta;
using Xunit;

namespace Jasta.Tests
{
	public class MapTests
	{
		/// <summary>
		/// Four track points from 47.50 to 47.54 and one waypoint.
		/// </summary>
		const string Gpx = "<?xml version=\"1.0\"?><gpx version=\"1.1\" xmlns=\"http://www.topografix.com/GPX/1/1\">" +
			"<wpt lat=\"47.52\" lon=\"8.55\"><name>Hut</name></wpt><trk><name>T</name><trkseg>" +
			"<trkpt lat=\"47.50\" lon=\"8.50\"><time>2020-05-01T10:00:00Z</time></trkpt>" +
			"<trkpt lat=\"47.51\" lon=\"8.52\"><time>2020-05-01T10:01:00Z</time></trkpt>" +
			"<trkpt lat=\"47.53\" lon=\"8.53\"><time>2020-05-01T10:02:00Z</time></trkpt>" +
			"<trkpt lat=\"47.54\" lon=\"8.56\"><time>2020-05-01T10:03:00Z</time></trkpt>" +
			"</trkseg></trk></gpx>";

		static GpsPoint Pt(double lat, double lon, int seg)
		{
			GpsPoint pt = new GpsPoint(lat, lon, 0, DateTime.Today);
			pt.SegmentNr = seg;
			return pt;
		}

		// A map window with a blank map from (8, 48) to (9, 47) and a track of two segments.
		static FrmMap NewMap(out MapImage pic)
		{
			FrmMap map = new FrmMap();
			map.Show();
			// PointF carries longitude in X and latitude in Y, so the corners are 48° N 8° E at
			// top left and 47° N 9° E at bottom right.
			map.LoadMap("", new PointF(8, 48), new PointF(9, 47));
			// The last point starts segment 2, so the step from the second point to it is drawn as
			// a segment change.
			map.LoadTrack(new ArrayList { Pt(47.8, 8.2, 1), Pt(47.8, 8.4, 1), Pt(47.4, 8.4, 2) });
			pic = TestUtil.Field<MapImage>(map, "pic");
			return map;
		}

		static Bitmap Paint(MapImage pic)
		{
			Bitmap bmp = new Bitmap(pic.ClientSize.Width, pic.ClientSize.Height);
			using (Graphics g = Graphics.FromImage(bmp))
				TestUtil.Call(pic, "OnPaint", new PaintEventArgs(g, new Rectangle(Point.Empty, bmp.Size)));
			return bmp;
		}

		[Fact]
		public void MapCheckBoxOpensMapBesideWithTrackAndMarkAndClosingUnchecks()
		{
			FrmMain frm = TestUtil.NewMainForm();
			TestUtil.Call(frm, "OpenFile", TestUtil.TempCopy(Gpx, "t.gpx"));
			frm.SelectTrackIndex(2);
			Application.DoEvents();
			CheckBox chk = TestUtil.Field<CheckBox>(frm, "chkMap");
			chk.Checked = true;
			FrmMap map = TestUtil.Field<FrmMap>(frm, "frmMap");
			MapImage pic = TestUtil.Field<MapImage>(map, "pic");
			// The map opens right beside the main window.
			Assert.Equal(frm.Right, map.Left);
			Assert.NotNull(pic.Image);
			Assert.Same(pic.GetTrackPointAt(2), map.Mark);
			// The track's area widened by 5 %: 47.50..47.54 gives 47.498 at the bottom.
			Assert.Equal(47.498, pic.CoordBottomRight.Y, 3);

			// Finding selects the nearest row, which marks its point.
			Point p = pic.GpsToPoint(8.559, 47.539);
			TestUtil.Call(pic, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
			Application.DoEvents();
			Assert.Same(pic.GetTrackPointAt(3), map.Mark);

			map.Close();
			Application.DoEvents();
			// Closing the map unchecks the box.
			Assert.False(chk.Checked);
			frm.Close();
		}

		[Fact]
		public void CoordinatesFollowCornersAndScale()
		{
			MapImage pic;
			FrmMap map = NewMap(out pic);
			// Blank image: 1000 pixels high, a degree of longitude cos(47.5°) as wide.
			Assert.Equal(1000, pic.Image.Height);
			// 1000 × cos(47.5°) is about 675.6, cut to 675.
			Assert.Equal(675, pic.Image.Width);
			Assert.Equal(new Point(675, 1000), pic.GpsToPoint(9, 47));
			TestUtil.Call(map, "btnScaleM_Click", null, EventArgs.Empty);
			// Scaling down halves both sides: 675 / 2 = 337 and 500.
			Assert.Equal(new Size(337, 500), pic.Image.Size);
			Assert.Equal(new Point(337, 500), pic.GpsToPoint(9, 47));
			PointF gps = pic.PointToGps(135, 100);
			// At 50 %, 135 / 337 of a degree is about 0.40, giving 8.4; 100 / 500 of a degree
			// below 48 gives 47.8.
			Assert.Equal(8.4, gps.X, 2);
			Assert.Equal(47.8, gps.Y, 3);
			Assert.Equal("Scale 50%", TestUtil.Field<StatusBarPanel>(map, "sbPanelScale").Text);
			map.Close();
		}

		[Fact]
		public void TrackDrawsSegmentsAndStepsInDefaultColoursAtOffset()
		{
			// Empty colours let the track be drawn in its default colours.
			FrmMain.Settings.DrawTrackColor = FrmMain.Settings.DrawTrackSegmentColor = Color.Empty;
			MapImage pic;
			FrmMap map = NewMap(out pic);
			Bitmap bmp = new Bitmap(700, 1000);
			using (Graphics g = Graphics.FromImage(bmp))
				pic.PaintTrack(g, new Point(-10, -20));
			// At full scale, (200, 200) lies on the segment 1 line from 8.2 to 8.4 at 47.8; the
			// offset shifts the pixel by (-10, -20).
			Assert.Equal(Color.Red.ToArgb(), bmp.GetPixel(200 - 10, 200 - 20).ToArgb());
			// (270, 400) is 8.4, 47.6, on the step into segment 2, drawn in red at 1.5 times
			// brightness.
			Assert.Equal(Color.FromArgb(255, 128, 128).ToArgb(), bmp.GetPixel(270 - 10, 400 - 20).ToArgb());
			map.Close();
		}

		[Fact]
		public void MeasuringDrawsLineWithItsLength()
		{
			MapImage pic;
			FrmMap map = NewMap(out pic);
			pic.SetMouseMode(MapImage.MouseMode.measureDistance);
			TestUtil.Call(pic, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 500, 900, 0));
			TestUtil.Call(pic, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 600, 900, 0));
			Bitmap bmp = Paint(pic);
			// Dragging from (500, 900) to (600, 900) draws a line whose middle, (550, 900), must
			// be black.
			Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(550, 900).ToArgb());
			// The label's text stands at the line's end.
			int ink = 0;
			// Counts pixels that are not white in a 60 × 15 box to the right of the line's end.
			for (int x = 600; x < 660; x++)
				for (int y = 900; y < 915; y++)
					ink += bmp.GetPixel(x, y).ToArgb() != Color.White.ToArgb() ? 1 : 0;
			Assert.True(ink > 20);
			map.Close();
		}

		[Fact]
		public void PanelScrollsPointToMiddle()
		{
			MapImage pic;
			FrmMap map = NewMap(out pic);
			MapPanel panel = TestUtil.Field<MapPanel>(map, "panelMap");
			// (400, 500) lies outside the area shown at first.
			Assert.False(panel.IsPointVisible(new Point(400, 500)));
			panel.ScrollToPoint(new Point(400, 500));
			Assert.True(panel.IsPointVisible(new Point(400, 500)));
			// The point ends up at the vertical middle; AutoScrollPosition is negative when
			// scrolled.
			Assert.Equal(-(500 - panel.ClientSize.Height / 2), panel.AutoScrollPosition.Y);
			map.Close();
		}

		[Fact]
		public void BrightnessScalesLightnessWithinRange()
		{
			// A factor of 1.5 raises red's lightness from 50 % to 75 %, giving (255, 128, 128); a
			// factor of 3 is capped at full lightness, which is white.
			Assert.Equal(Color.FromArgb(255, 128, 128).ToArgb(), ColorHSL.ModifyBrightness(Color.Red, 1.5).ToArgb());
			Assert.Equal(Color.White.ToArgb(), ColorHSL.ModifyBrightness(Color.Red, 3).ToArgb());
		}
	}
}
