/*
 * Tests the speed window and the height profile that the main form opens, working them through
 * private fields and handlers by reflection. Each main-form test loads the five-point track below
 * into FrmMain, then either picks rows and checks what the main list selects, or paints a form
 * onto a bitmap and looks for pixels of one colour. The speed window is driven by a timer that
 * keeps polling until the window is open. Two tests build a form straight from a tiny track, to
 * check that painting such edge cases throws nothing and draws no spoke.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Jasta;
using Xunit;

namespace Jasta.Tests
{
	public class SpeedProfileTests
	{
		// Along the equator, 10 s apart: the point speeds rank 2, 4, 3, 1, 0; the heights
		// climb to point 2 and fall again.
		const string Gpx = "<?xml version=\"1.0\"?><gpx version=\"1.1\" xmlns=\"http://www.topografix.com/GPX/1/1\"><trk><name>Hill</name><trkseg>"
			+ "<trkpt lat=\"0\" lon=\"0\"><ele>0</ele><time>2024-05-01T10:00:00Z</time></trkpt>"
			+ "<trkpt lat=\"0\" lon=\"0.001\"><ele>100</ele><time>2024-05-01T10:00:10Z</time></trkpt>"
			+ "<trkpt lat=\"0\" lon=\"0.005\"><ele>200</ele><time>2024-05-01T10:00:20Z</time></trkpt>"
			+ "<trkpt lat=\"0\" lon=\"0.007\"><ele>100</ele><time>2024-05-01T10:00:30Z</time></trkpt>"
			+ "<trkpt lat=\"0\" lon=\"0.010\"><ele>0</ele><time>2024-05-01T10:00:40Z</time></trkpt>"
			+ "</trkseg></trk></gpx>";

		[Fact]
		public void SpeedWindowRowChosenWithOkIsSelectedInTheList()
		{
			FrmMain frm = ListTests.OpenTrack(Gpx, 0);
			ArrayList track = TestUtil.Field<ArrayList>(frm, "arTrack");
			Timer timer = new Timer();
			// Each tick returns until a FrmSpeed is open. The timer is stopped first so the rest
			// runs only once. Then the window is checked to draw the main form's own list, and row
			// 1 is chosen, which by the ranking above is point 4.
			timer.Tick += delegate
			{
				FrmSpeed speed = Application.OpenForms.OfType<FrmSpeed>().FirstOrDefault();
				if (speed == null)
					return;
				timer.Stop();
				Assert.Same(track, TestUtil.Field<ArrayList>(TestUtil.Field<PolarSpeedImage>(speed, "pic"), "arTrack"));
				TestUtil.Field<ListView>(speed, "lvSpeed").Items[1].Selected = true;
				TestUtil.Field<Button>(speed, "btnOK").PerformClick();
			};
			timer.Start();
			TestUtil.Call(frm, "btnSpeed_Click", null, EventArgs.Empty);
			Application.DoEvents();
			// Row 1 of the speed list maps back to track point 4, so that must be the main list's
			// only selection.
			Assert.Equal(new[] { 4 }, TestUtil.Field<ListView>(frm, "lvPoint").SelectedIndices.Cast<int>());
			frm.Close();
		}

		[Fact]
		public void ProfileOpensBesideAndDrawsHillWithMarkAtSelectedPoint()
		{
			FrmMain frm = ListTests.OpenTrack(Gpx, 0);
			ArrayList track = TestUtil.Field<ArrayList>(frm, "arTrack");
			TestUtil.Field<CheckBox>(frm, "chkProfile").Checked = true;
			FrmProfile profile = TestUtil.Field<FrmProfile>(frm, "frmProfile");
			Assert.True(profile.Visible);
			// The profile sits flush against the main form's right edge, level with its top.
			Assert.Equal(new Point(frm.Right, frm.Top), profile.Location);
			frm.SelectTrackIndex(2);
			Application.DoEvents();
			Assert.Same(track[2], profile.Mark);

			Bitmap bmp = new Bitmap(profile.ClientSize.Width, profile.ClientSize.Height);
			using (Graphics g = Graphics.FromImage(bmp))
				TestUtil.Call(profile, "FrmProfile_Paint", profile, new PaintEventArgs(g, profile.ClientRectangle));
			// The blue pixels form the height curve, and their bounding box gives the drawn extent
			// of the track.
			var blue = Pixels(bmp, Color.Blue);
			int left = blue.Min(p => p.X), right = blue.Max(p => p.X), top = blue.Min(p => p.Y), bottom = blue.Max(p => p.Y);
			// The peak is at point 2, half way along the track, and both ends at the bottom.
			int peak = left + (int)((right - left) * ((GpsPoint)track[2]).DistanceTrack / ((GpsPoint)track[4]).DistanceTrack);
			// Point 2 lies at lon 0.005 of 0.010, so its share of the track distance is about 0.5.
			// The highest blue pixels must therefore average within 2 px of the midpoint.
			Assert.InRange(blue.Where(p => p.Y == top).Average(p => p.X), peak - 2, peak + 2);
			// The heights at both ends are 0, so the first and last columns reach the bottom row.
			Assert.Contains(blue, p => p.X <= left + 1 && p.Y >= bottom - 1);
			Assert.Contains(blue, p => p.X >= right - 1 && p.Y >= bottom - 1);
			// The red mark for selected point 2 must fall within 1 px of the peak column.
			Assert.InRange(Pixels(bmp, Color.Red).Average(p => p.X), peak - 1, peak + 1);
			frm.Close();
		}

		[Fact]
		public void ProfileOfASinglePointPaints()
		{
			FrmProfile profile = new FrmProfile();
			// A single point gives zero track length. The test has no assertion and passes if
			// Paint throws nothing.
			profile.LoadTrack(new ArrayList { new GpsPoint(0, 0, 10, DateTime.Now) });
			using (Bitmap bmp = new Bitmap(200, 100))
			using (Graphics g = Graphics.FromImage(bmp))
				TestUtil.Call(profile, "FrmProfile_Paint", profile, new PaintEventArgs(g, new Rectangle(0, 0, 200, 100)));
			profile.Dispose();
		}

		[Fact]
		public void SpeedWindowOfATrackThatNeverMovesDrawsNoSpoke()
		{
			// Two points at the same place a minute apart give a speed of zero, so no red spoke
			// may be drawn.
			FrmSpeed speed = new FrmSpeed(new ArrayList { new GpsPoint(0, 0, 0, DateTime.Today), new GpsPoint(0, 0, 0, DateTime.Today.AddMinutes(1)) });
			PolarSpeedImage pic = TestUtil.Field<PolarSpeedImage>(speed, "pic");
			using (Bitmap bmp = new Bitmap(pic.Width, pic.Height))
			{
				using (Graphics g = Graphics.FromImage(bmp))
					TestUtil.Call(pic, "OnPaint", new PaintEventArgs(g, new Rectangle(Point.Empty, bmp.Size)));
				Assert.Empty(Pixels(bmp, Color.Red));
			}
			speed.Dispose();
		}

		[Fact]
		public void DateFilterThatEmptiesTheListClosesProfileAndUnchecksTheBox()
		{
			FrmMain frm = ListTests.OpenTrack(Gpx, 0);
			CheckBox chk = TestUtil.Field<CheckBox>(frm, "chkProfile");
			chk.Checked = true;
			FrmProfile profile = TestUtil.Field<FrmProfile>(frm, "frmProfile");
			TestUtil.SetField(frm, "dateFilterValueChanged", true);
			// The track's times fall in 2024, so a 2020 range lets no point through and the list
			// ends up empty.
			TestUtil.Field<DateTimePicker>(frm, "datePicker1").Value = new DateTime(2020, 1, 1);
			TestUtil.Field<DateTimePicker>(frm, "datePicker2").Value = new DateTime(2020, 1, 2);
			TestUtil.Call(frm, "LoadList");
			Application.DoEvents();
			Assert.True(profile.IsDisposed);
			Assert.False(chk.Checked);
			frm.Close();
		}

		static Point[] Pixels(Bitmap bmp, Color c)
		{
			// Every pixel is compared by exact ARGB, so blended edge shades are not counted, and
			// the points come column by column.
			return (from x in Enumerable.Range(0, bmp.Width) from y in Enumerable.Range(0, bmp.Height)
				where bmp.GetPixel(x, y).ToArgb() == c.ToArgb() select new Point(x, y)).ToArray();
		}
	}
}
