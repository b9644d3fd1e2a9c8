/*
 * Tests the receiver download window. One test runs a full download through a pseudo serial port
 * and reads the written GPX back in the main window. Another feeds single NMEA sentences to the
 * private parser. A third checks the message and the missing file when a port cannot be opened.
 * Sentence builds sentences with a valid checksum, and WaitFor pumps the message loop while
 * background work finishes.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Jasta;
using Xunit;

namespace Jasta.Tests
{
	public class GpsDownloadTests
	{
		/// <summary>
		/// One waypoint and two track points; the second point lies south and west, so negative
		/// coordinates must survive the round trip.
		/// </summary>
		const string Gpx = "<?xml version=\"1.0\"?><gpx version=\"1.0\" xmlns=\"http://www.topografix.com/GPX/1/0\">"
			+ "<wpt lat=\"48.137154\" lon=\"11.575382\"><name>Marienplatz</name></wpt><trk><trkseg>"
			+ "<trkpt lat=\"48.137154\" lon=\"11.575382\"><ele>519.6</ele><time>2024-05-01T10:00:00Z</time></trkpt>"
			+ "<trkpt lat=\"-33.5\" lon=\"-70.25\"><ele>12.5</ele><time>2024-05-01T10:00:30Z</time></trkpt>"
			+ "</trkseg></trk></gpx>";

		/// <summary>
		/// Polls done every 50 ms for up to 20 s, pumping window messages between tries; it returns
		/// done's last result, so a timeout gives false.
		/// </summary>
		static bool WaitFor(Func<bool> done)
		{
			DateTime end = DateTime.Now.AddSeconds(20);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
			}
			return done();
		}

		// The receiver stand-in sends a GPX file on COM9 (needs socat, python3 and LD_PRELOAD of
		// stubs/modem-lines/libmodemlines.so); the download writes a file the main window reads back.
		[Fact]
		public void DownloadFromReceiverOpensInMainWindow()
		{
			// Without it the port's message box would block the test.
			Assert.Contains("libmodemlines.so", Environment.GetEnvironmentVariable("LD_PRELOAD") ?? "");
			FrmMain frmMain = TestUtil.NewMainForm();
			string gpx = TestUtil.TempCopy(Gpx, "in.gpx");
			string output = Path.Combine(Path.GetDirectoryName(gpx), "out.gpx");
			string receiver = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/gps-receiver/receiver.py"));
			// socat makes a pseudo terminal linked at ./COM9 and connects it to the receiver
			// script, which is given the input GPX; Port 9 below must reach this link.
			Process socat = Process.Start("socat", "PTY,link=" + Path.GetFullPath("COM9") + ",raw,echo=0 EXEC:\"python3 " + receiver + " " + gpx + "\"");
			try
			{
				// The link exists only once socat is running, so the port is not opened before it
				// appears.
				Assert.True(WaitFor(() => File.Exists("COM9")));
				FrmGPSDownload frm = new FrmGPSDownload();
				frm.Port = 9;
				frm.Filename = output;
				frm.Show();
				TestUtil.Call(frm, "btnDownload_Click", null, EventArgs.Empty);
				// The result is not yet set when the click returns, so the test waits for OK.
				Assert.True(WaitFor(() => frm.DialogResult == DialogResult.OK));
				Assert.Equal(output, frm.Filename);
			}
			finally
			{
				// Runs even when an assertion fails, so socat and its pseudo terminal do not
				// outlive the test.
				Process.Start("kill", socat.Id.ToString()).WaitForExit();
			}
			TestUtil.Call(frmMain, "OpenFile", output);
			ArrayList track = TestUtil.Field<ArrayList>(frmMain, "arTrack");
			Assert.Equal(2, track.Count);
			GpsPoint pt = (GpsPoint)track[1];
			Assert.Equal(-33.5, pt.Latitude, 5);
			Assert.Equal(-70.25, pt.Longitude, 5);
			Assert.Equal(12.5, pt.Height, 5);
			Assert.Equal(DateTime.Parse("2024-05-01T10:00:30Z"), pt.Time);
			Assert.Equal(48.137154, ((GpsPoint)track[0]).Latitude, 5);
			ArrayList waypoints = TestUtil.Field<ArrayList>(frmMain, "arWaypoint");
			Assert.Equal("Marienplatz", ((GpsPoint)Assert.Single(waypoints)).Name);
		}

		/// <summary>
		/// The checksum is the XOR of every character between '$' and '*', written as two uppercase
		/// hex digits; for body "AB", 0x41 ^ 0x42 = 0x03 gives "$AB*03".
		/// </summary>
		static string Sentence(string body)
		{
			int sum = 0;
			foreach (char c in body)
				sum ^= c;
			return "$" + body + "*" + sum.ToString("X2");
		}

		// A wrong checksum and a fix marked void or empty are skipped; a $GPGGA before its $GPRMC
		// gives the height.
		[Fact]
		public void SentencesWithWrongChecksumOrNoFixAreSkipped()
		{
			FrmGPSDownload frm = new FrmGPSDownload();
			// A GGA with fix quality 0 and empty fields gives no point.
			TestUtil.Call(frm, "ParseSentence", Sentence("GPGGA,,,,,,0,00,,,M,,M,,"));
			string good = Sentence("GPRMC,100000.00,A,4808.2292,N,01134.5229,E,0.0,0.0,010524,,");
			// Replaces the checksum's last digit with a different one ('0' becomes '1', anything
			// else '0'), so the checksum no longer matches.
			TestUtil.Call(frm, "ParseSentence", good.Substring(0, good.Length - 1) + (good.EndsWith("0") ? "1" : "0"));
			// Status V marks the fix void.
			TestUtil.Call(frm, "ParseSentence", Sentence("GPRMC,100000.00,V,4808.2292,N,01134.5229,E,0.0,0.0,010524,,"));
			// This GGA supplies the height of 521.2 m that the RMC at the same time picks up.
			TestUtil.Call(frm, "ParseSentence", Sentence("GPGGA,100030.00,4808.2807,N,01134.3987,E,1,08,1.0,521.2,M,0.0,M,,"));
			TestUtil.Call(frm, "ParseSentence", Sentence("GPRMC,100030.00,A,4808.2807,N,01134.3987,E,0.0,0.0,010524,,"));
			// Only the last RMC makes a point; time 100030 on date 010524 gives 2024-05-01
			// 10:00:30.
			GpsPoint pt = (GpsPoint)Assert.Single(TestUtil.Field<ArrayList>(frm, "arTrack"));
			Assert.Equal(521.2, pt.Height, 5);
			Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 30), pt.Time);
		}

		// A port that can't be opened gives a message and writes no file.
		[Fact]
		public void PortThatCannotOpenGivesMessageAndNoFile()
		{
			// The empty temporary copy only serves to find a temporary folder.
			string output = Path.Combine(Path.GetDirectoryName(TestUtil.TempCopy("", "x")), "out.gpx");
			FrmGPSDownload frm = new FrmGPSDownload();
			// This test creates no COM8 link, so opening the port fails.
			frm.Port = 8;
			frm.Filename = output;
			frm.Show();
			bool message = false;
			// The message box is modal and holds up the click handler; this timer ticks inside the
			// box's message loop, notes any modal form other than frm and closes it.
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f != frm && f.Modal)
					{
						message = true;
						f.Close();
						return;
					}
			};
			timer.Start();
			// Returns only after the timer has closed the message box.
			TestUtil.Call(frm, "btnDownload_Click", null, EventArgs.Empty);
			timer.Stop();
			Assert.True(message);
			Assert.False(File.Exists(output));
			Assert.NotEqual(DialogResult.OK, frm.DialogResult);
			frm.Close();
		}
	}
}
