using System;
using System.Collections;
using System.Windows.Forms;
using Jasta;
using Xunit;

namespace Jasta.Tests
{
	public class ListTests
	{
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
			Assert.Equal(3, cbTracks.Items.Count);
			Assert.Equal("Afternoon", cbTracks.Items[1].ToString());
			Assert.Equal(3, lv.Items.Count);
			GpsPoint pt = (GpsPoint)track[2];
			// Great circle: 0.3162 km in the first minute, 0.3655 km in the second (km, km/h by default).
			Assert.Equal(0.3162, ((GpsPoint)track[1]).DistanceTrack, 4);
			Assert.Equal(18.97, ((GpsPoint)track[1]).Speed, 2);
			Assert.Equal(0.6818, pt.DistanceTrack, 4);
			Assert.Equal(21.93, pt.Speed, 2);
			Assert.Equal("0.6818", lv.Items[2].SubItems[5].Text.Replace(",", "."));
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
	}
}
