/*
 * Tests the main window's point list, reaching private members by reflection. Each test writes a
 * file to a temporary copy, opens it with OpenFile and chooses a track in cbTracks. It then checks
 * the computed distances, speeds, status-bar texts, error removal, resampling, export and the
 * saved GPX. Tests that change the static Settings restore them in finally, so later tests see the
 * defaults. TwoTracks and OpenTrack are shared with other test classes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Xml;
using System.Windows.Forms;
using Jasta;
using Xunit;

namespace Jasta.Tests
{
	public class ListTests
	{
		/// <summary>
		/// Two named tracks of three and two points, plus one waypoint; the track list offers a
		/// third entry that shows all five points.
		/// </summary>
		internal const string TwoTracks =
			"<?xml version=\"1.0\"?><gpx version=\"1.0\" xmlns=\"http://www.topografix.com/GPX/1/0\">" +
			"<wpt lat=\"47.56\" lon=\"8.2\"><name>Harbour</name></wpt>" +
			"<trk><name>Morning</name><trkseg>" +
			"<trkpt lat=\"47.560\" lon=\"8.200\"><ele>420</ele><time>2024-05-01T08:00:00Z</time></trkpt>" +
			"<trkpt lat=\"47.562\" lon=\"8.203\"><ele>432</ele><time>2024-05-01T08:01:00Z</time></trkpt>" +
			"<trkpt lat=\"47.565\" lon=\"8.205\"><ele>451</ele><time>2024-05-01T08:02:00Z</time></trkpt>" +
			"</trkseg></trk>" +
			"<trk><name>Afternoon</name><trkseg>" +
			"<trkpt lat=\"47.569\" lon=\"8.191\"><ele>425</ele><time>2024-05-01T14:00:00Z</time></trkpt>" +
			"<trkpt lat=\"47.566\" lon=\"8.193\"><ele>428</ele><time>2024-05-01T14:02:00Z</time></trkpt>" +
			"</trkseg></trk></gpx>";

		/// <summary>
		/// Opens the file and chooses the track as the user does; gives the main window.
		/// </summary>
		internal static FrmMain OpenTrack(string gpx, int track)
		{
			FrmMain frm = TestUtil.NewMainForm();
			TestUtil.Call(frm, "OpenFile", TestUtil.TempCopy(gpx, "track.gpx"));
			// Setting the index after the file is open takes the same path as a user's choice.
			TestUtil.Field<ComboBox>(frm, "cbTracks").SelectedIndex = track;
			return frm;
		}

		[Fact]
		public void OpenedTrackListsPointsWithDistanceAndSpeed()
		{
			FrmMain frm = OpenTrack(TwoTracks, 0);
			ListView lv = TestUtil.Field<ListView>(frm, "lvPoint");
			ArrayList track = TestUtil.Field<ArrayList>(frm, "arTrack");

			ComboBox cbTracks = TestUtil.Field<ComboBox>(frm, "cbTracks");
			// The two track names plus a third entry, index 2, for all tracks.
			Assert.Equal(3, cbTracks.Items.Count);
			Assert.Equal("Afternoon", cbTracks.Items[1].ToString());
			Assert.Equal(3, lv.Items.Count);
			GpsPoint pt = (GpsPoint)track[2];
			// Great circle: 0.3162 km in the first minute, 0.3655 km in the second (km, km/h by default).
			Assert.Equal(0.3162, ((GpsPoint)track[1]).DistanceTrack, 4);
			// 0.3162 km in one minute is 0.3162 × 60, about 18.97 km/h.
			Assert.Equal(18.97, ((GpsPoint)track[1]).Speed, 2);
			// DistanceTrack is the running sum of the legs, about 0.3162 + 0.3655 km, and the
			// second leg's speed is 0.3655 × 60, about 21.93 km/h.
			Assert.Equal(0.6818, pt.DistanceTrack, 4);
			Assert.Equal(21.93, pt.Speed, 2);
			// Column 5 shows the running distance to four decimals.
			Assert.Equal("0.6818", lv.Items[2].SubItems[5].Text);
			// The first point has no leg before it, so its speed stays 0.
			Assert.Equal(0.0, ((GpsPoint)track[0]).Speed);
			frm.Close();
		}

		[Fact]
		public void AllTracksListsBoth()
		{
			FrmMain frm = OpenTrack(TwoTracks, 2);
			Assert.Equal(5, TestUtil.Field<ListView>(frm, "lvPoint").Items.Count);
			frm.Close();
		}

		[Fact]
		public void SelectingRowsShowsDistanceAndSpeedBetweenFirstAndLast()
		{
			FrmMain frm = OpenTrack(TwoTracks, 0);
			ListView lv = TestUtil.Field<ListView>(frm, "lvPoint");
			lv.Items[0].Selected = true;
			lv.Items[2].Selected = true;
			// The selection change posts WM_USER+1001 through user32, which runs UpdateSelection.
			Application.DoEvents();
			// Rows 0 to 2 span 0.6818 km in two minutes: 0.6818 × 30, about 20.45 km/h.
			Assert.Equal("Selection: 0.6818 km, 20.45 km/h", TestUtil.Field<StatusBarPanel>(frm, "sbPanelSelection").Text);
			frm.Close();
		}

		[Fact]
		public void DateFilterNarrowsTheList()
		{
			FrmMain frm = OpenTrack(TwoTracks, 0);
			DateTime second = ((GpsPoint)TestUtil.Field<ArrayList>(frm, "arTrack")[1]).Time;
			TestUtil.Field<DateTimePicker>(frm, "datePicker1").Value = second;
			TestUtil.Field<DateTimePicker>(frm, "timePicker1").Value = second;
			// Marks the filter as changed, as the pickers would, so Refresh applies it.
			TestUtil.SetField(frm, "dateFilterValueChanged", true);
			TestUtil.Field<Button>(frm, "btnRefresh").PerformClick();
			// Filtering from the second point's time keeps the second and third of the three
			// points.
			Assert.Equal(2, TestUtil.Field<ListView>(frm, "lvPoint").Items.Count);
			frm.Close();
		}

		[Fact]
		public void NotificationOfADeletedRowTakesOffItsSpeedBar()
		{
			FrmMain frm = OpenTrack(TwoTracks, 0);
			ListView lv = TestUtil.Field<ListView>(frm, "lvPoint");
			// Creates the speed bars, each kept in its row's Tag.
			TestUtil.Call(lv, "UpdateSubItemSpeedProgressBars");
			ProgressBar bar = (ProgressBar)lv.Items[1].Tag;
			Assert.Contains(bar, lv.Controls.Cast<Control>());
			// LVN_DELETEITEM for row 1 as Windows lays it out: hwndFrom and idFrom pointer-sized,
			// then the code, then iItem at the next pointer boundary.
			IntPtr nm = Marshal.AllocHGlobal(64);
			try
			{
				// Zeroing the whole block leaves every field not written below as 0.
				for (int i = 0; i < 64; i += 4)
					Marshal.WriteInt32(nm, i, 0);
				Marshal.WriteIntPtr(nm, 0, lv.Handle);
				Marshal.WriteInt32(nm, 2 * IntPtr.Size, -103);
				// With 8-byte pointers the code lands at byte 16 and iItem at byte 24; with 4-byte
				// pointers, at 8 and 12.
				Marshal.WriteInt32(nm, 3 * IntPtr.Size, 1);
				// 0x004E is WM_NOTIFY; calling WndProc directly handles it before nm is freed.
				TestUtil.Call(lv, "WndProc", Message.Create(lv.Handle, 0x004E, IntPtr.Zero, nm));
			}
			finally
			{
				Marshal.FreeHGlobal(nm);
			}
			Assert.DoesNotContain(bar, lv.Controls.Cast<Control>());
			Assert.True(bar.IsDisposed);
			frm.Close();
		}

		[Fact]
		public void DeletingAPointRecalculatesTheRowsAfterItAndTheTrip()
		{
			FrmMain frm = OpenTrack(TwoTracks, 2);
			ListView lv = TestUtil.Field<ListView>(frm, "lvPoint");
			lv.Items[1].Selected = true;
			// Deletes the second point of Morning from the all-tracks list.
			TestUtil.Call(frm, "btnDeletePt_Click", frm, EventArgs.Empty);
			ArrayList track = TestUtil.Field<ArrayList>(frm, "arTrack");
			GpsPoint next = (GpsPoint)track[1];
			Assert.Equal(4, lv.Items.Count);
			// The next point's leg now runs from the first point straight to the third, and it
			// covers two minutes, hence the speed of distance × 30.
			Assert.Equal(FrmCalc.DistanceSphere(47.560, 8.200, 47.565, 8.205, UnitsLength.Kilometer), next.DistanceTrack, 6);
			Assert.Equal(next.DistanceTrack * 30, next.Speed, 6);
			// The recomputed leg is now the fastest, so it sets MaxSpeed.
			Assert.Equal(next.Speed, frm.MaxSpeed);
			// The distance runs on along the track from the recomputed row, and the Trip reads the last row.
			Assert.Equal(next.DistanceTrack + FrmCalc.DistanceSphere(47.565, 8.205, 47.569, 8.191, UnitsLength.Kilometer), ((GpsPoint)track[2]).DistanceTrack, 6);
			Assert.Equal(((GpsPoint)track[3]).DistanceTrack.ToString("0.0000"), lv.Items[3].SubItems[5].Text);
			// About 2.18 km over the 6 h 2 min from the first to the last point gives 0.36 km/h;
			// the gap between the tracks counts in the time.
			Assert.Equal("Trip: " + ((GpsPoint)track[3]).DistanceTrack.ToString("0.0000") + " km, 0.36 km/h",
				TestUtil.Field<StatusBarPanel>(frm, "sbPanelTrip").Text);
			frm.Close();
		}

		[Fact]
		public void RemovedErrorsLeaveTheRowsAfterThemComputedFromTheRowBefore()
		{
			// A pace that grows a little from minute to minute, with the sixth point kilometres away.
			Func<int, double> lat = i => i == 5 ? 47.61 : 47.56 + 0.002 * i + 0.00002 * i * i;
			StringBuilder sb = new StringBuilder("<gpx version=\"1.0\" xmlns=\"http://www.topografix.com/GPX/1/0\"><trk><trkseg>");
			for (int i = 0; i < 10; i++)
				sb.AppendFormat(CultureInfo.InvariantCulture, "<trkpt lat=\"{0}\" lon=\"8.2\"><time>2024-05-01T08:{1:00}:00Z</time></trkpt>", lat(i), i);
			FrmMain frm = TestUtil.NewMainForm();
			// Static settings, restored in finally.
			FrmMain.Settings.DetectErrors = 3;
			FrmMain.Settings.RemoveErrors = true;
			try
			{
				TestUtil.Call(frm, "OpenFile", TestUtil.TempCopy(sb.Append("</trkseg></trk></gpx>").ToString(), "track.gpx"));
				ArrayList track = TestUtil.Field<ArrayList>(frm, "arTrack");
				// The wild point and the one before it are gone; the next row follows the fourth point.
				Assert.Equal(8, track.Count);
				GpsPoint after = (GpsPoint)track[4];
				// PointNr counts from 1 in the file, so the row after points 1 to 4 is point 7.
				Assert.Equal(7, after.PointNr);
				// Its leg runs from point 4 to point 7 over three minutes, so the speed is the
				// distance × 20 km/h.
				Assert.Equal(FrmCalc.DistanceSphere(lat(3), 8.2, lat(6), 8.2, UnitsLength.Kilometer) * 20, after.Speed, 6);
				// The latitudes rise along one meridian, so the sum of the legs equals the
				// straight distance from point 1 to point 7.
				Assert.Equal(FrmCalc.DistanceSphere(lat(0), 8.2, lat(6), 8.2, UnitsLength.Kilometer), after.DistanceTrack, 6);
				// The pace grows each minute, so the last leg is the fastest.
				Assert.Equal(((GpsPoint)track[7]).Speed, frm.MaxSpeed);
				double trip = FrmCalc.DistanceSphere(lat(0), 8.2, lat(9), 8.2, UnitsLength.Kilometer);
				// Point 1 to point 10 takes 9 minutes, so the trip speed is the distance × 60 / 9.
				Assert.Equal("Trip: " + trip.ToString("0.0000") + " km, " + (trip * 60 / 9).ToString("0.00") + " km/h",
					TestUtil.Field<StatusBarPanel>(frm, "sbPanelTrip").Text);

				// Slowing down from 26.7 km/h, a wild point and then 6.7 km/h: the step back from the
				// wild point is a deceleration error too, so the point after it goes as well.
				sb = new StringBuilder("<gpx version=\"1.0\" xmlns=\"http://www.topografix.com/GPX/1/0\"><trk><trkseg>");
				double y = 47.56;
				for (int i = 0; i < 11; i++)
				{
					sb.AppendFormat(CultureInfo.InvariantCulture, "<trkpt lat=\"{0}\" lon=\"8.2\"><time>2024-05-01T08:{1:00}:00Z</time></trkpt>", i == 6 ? y + 0.02 : y, i);
					// The step shrinks by 0.0005° each minute, from 0.004° (about 26.7 km/h)
					// through i = 5, then stays at 0.001° (about 6.7 km/h); point 7 (i = 6) is
					// written 0.02° off.
					y += i < 6 ? 0.004 - 0.0005 * i : 0.001;
				}
				TestUtil.Call(frm, "OpenFile", TestUtil.TempCopy(sb.Append("</trkseg></trk></gpx>").ToString(), "slowing.gpx"));
				track = TestUtil.Field<ArrayList>(frm, "arTrack");
				// Points 6, 7 and 8 are gone: the wild point 7, the point before it and the point
				// after it.
				Assert.Equal(new[] { 1, 2, 3, 4, 5, 9, 10, 11 }, track.Cast<GpsPoint>().Select(pt => pt.PointNr));
			}
			finally
			{
				FrmMain.Settings.DetectErrors = 0;
				FrmMain.Settings.RemoveErrors = false;
				frm.Close();
			}
		}

		[Fact]
		public void EarthWritesTheWholeListUnlessSeveralRowsAreSelected()
		{
			FrmMain frm = OpenTrack(TwoTracks, 0);
			ListView lv = TestUtil.Field<ListView>(frm, "lvPoint");
			string kml = Path.GetTempPath() + (Path.GetTempPath().EndsWith("\\") ? "" : "\\") + "jasta_tmp.kml";
			// A Save with two rows selected leaves "selected rows only" set.
			((Jasta.Shared.Tools.ListView.LvTool)TestUtil.Call(frm, "get_LvTool")).ExportProperties.SelectedRows = true;
			foreach (int rows in new[] { 1, 2 })
			{
				for (int i = 0; i < 3; i++)
					lv.Items[i].Selected = i < rows;
				File.Delete(kml);
				// The KML is written before it is handed to the desktop, which Mono can't do here.
				try { TestUtil.Call(frm, "btnGoogle_Click", frm, EventArgs.Empty); }
				catch (System.Reflection.TargetInvocationException) { }
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(File.ReadAllText(kml));
				string coordinates = doc.GetElementsByTagName("coordinates")[0].InnerText;
				// With a single row selected, all three points are written despite SelectedRows;
				// with two rows, only those two.
				Assert.Equal(rows == 1 ? 3 : 2, coordinates.Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).Length);
			}
			frm.Close();
		}

		[Fact]
		public void FilesThatAreNoGpxGiveTheirMessage()
		{
			FrmMain frm = TestUtil.NewMainForm();
			List<string> texts = TestUtil.CloseDialogs(delegate
			{
				TestUtil.Call(frm, "OpenFile", TestUtil.TempCopy("no xml", "a.gpx"));
				TestUtil.Call(frm, "OpenFile", TestUtil.TempCopy("<gpx xmlns=\"http://www.topografix.com/GPX/1/1\"/>", "b.gpx"));
				TestUtil.Call(frm, "OpenFile", TestUtil.TempCopy("<kml xmlns=\"http://earth.google.com/kml/2.0\"/>", "c.kml"));
			});
			// The KML file gives two messages: the namespace warning first, then that no tracks
			// were found.
			Assert.Equal(new[] { "The file could not be read: it is not a valid GPX (XML) file.", "The file holds no tracks.",
				"The file is not a GPX file: its namespace is not that of GPX. Jasta reads it all the same.", "The file holds no tracks." }, texts);
			frm.Close();
		}

		[Fact]
		public void HeightAndResamplingFollowTheSettings()
		{
			FrmMain frm = TestUtil.NewMainForm();
			// Static settings, restored in finally.
			FrmMain.Settings.CalculatingTrue = 1;
			FrmMain.Settings.Intervall = 20;
			try
			{
				TestUtil.Call(frm, "OpenFile", TestUtil.TempCopy(TwoTracks, "track.gpx"));
				TestUtil.Field<ComboBox>(frm, "cbTracks").SelectedIndex = 0;
				ArrayList track = TestUtil.Field<ArrayList>(frm, "arTrack");
				// Every 20 s from the last listed point, while more than 20 s are left; then the recorded point.
				Assert.Equal(7, track.Count);
				Assert.Equal(new DateTime(2024, 5, 1, 8, 0, 40), ((GpsPoint)track[2]).Time.ToUniversalTime());
				Assert.Equal(new DateTime(2024, 5, 1, 8, 1, 0), ((GpsPoint)track[3]).Time.ToUniversalTime());
				Assert.Equal(8.203, ((GpsPoint)track[3]).Longitude, 9);
				Assert.Equal(new DateTime(2024, 5, 1, 8, 2, 0), ((GpsPoint)track[6]).Time.ToUniversalTime());
				// A recorded point takes the number after the filled points before it.
				Assert.Equal(new[] { 4, 7 }, new[] { ((GpsPoint)track[3]).PointNr, ((GpsPoint)track[6]).PointNr });
				GpsPoint pt = (GpsPoint)track[1];
				// The point at 08:00:20 lies a third of the way: 47.560 + 0.002 / 3 = 47.560667
				// and 420 + 12 / 3 = 424 m.
				Assert.Equal(47.560667, pt.Latitude, 6);
				Assert.Equal(424.0, pt.Height, 6);
				// The height difference counts in the distance.
				double flat = FrmCalc.DistanceSphere(47.560, 8.200, pt.Latitude, pt.Longitude, UnitsLength.Kilometer);
				// 0.004 km is the 4 m climb from 420 to 424 m.
				Assert.Equal(Math.Sqrt(flat * flat + 0.004 * 0.004), pt.DistanceTrack, 9);
			}
			finally
			{
				FrmMain.Settings.CalculatingTrue = 0;
				FrmMain.Settings.Intervall = 0;
				frm.Close();
			}
		}

		[Fact]
		public void SavedGpxOpensAgainWithOrderedBoundsAndItsTimes()
		{
			// Times are read in the machine's zone, here one that is not UTC, and written in UTC.
			string zone = Environment.GetEnvironmentVariable("TZ");
			Environment.SetEnvironmentVariable("TZ", "Europe/Berlin");
			// Clears the cache so the local zone is read again from TZ; the same is done after
			// restoring it.
			TimeZoneInfo.ClearCachedData();
			FrmMain frm = OpenTrack(TwoTracks, 2);
			string path = Path.Combine(Path.GetDirectoryName(TestUtil.TempCopy("", "x")), "saved.gpx");
			try
			{
				// Saved while the non-UTC zone is in force, so times are converted on the way out.
				TestUtil.Call(frm, "SaveGpx", path);
			}
			finally
			{
				Environment.SetEnvironmentVariable("TZ", zone);
				TimeZoneInfo.ClearCachedData();
			}
			frm.Close();

			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			// The bounds must be the root's first child.
			XmlElement bounds = (XmlElement)doc.DocumentElement.FirstChild;
			Assert.Equal("47.569", bounds.GetAttribute("maxlat"));
			// The bounds cover all five points; 47.560 is written without trailing zeros.
			Assert.Equal("47.56", bounds.GetAttribute("minlat"));
			Assert.Equal("8.205", bounds.GetAttribute("maxlon"));
			Assert.Equal("8.191", bounds.GetAttribute("minlon"));
			// The first point, read as 08:00 UTC, is written back as the same instant in UTC.
			Assert.Equal("2024-05-01T08:00:00Z", doc.GetElementsByTagName("trkpt")[0]["time"].InnerText);

			// Reopening the saved file must give the same five points, waypoint and track names.
			FrmMain again = OpenTrack(File.ReadAllText(path), 2);
			Assert.Equal(5, TestUtil.Field<ArrayList>(again, "arTrack").Count);
			Assert.Equal("Harbour", ((GpsPoint)TestUtil.Field<ArrayList>(again, "arWaypoint")[0]).Name);
			Assert.Equal("Afternoon", TestUtil.Field<ComboBox>(again, "cbTracks").Items[1].ToString());
			again.Close();
		}
	}
}
