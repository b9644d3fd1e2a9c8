/*
 * Tests the photo window that the main window opens beside a track. A helper opens the first track
 * of a sample file, writes photos into the file's folder and stamps each with a time around the
 * second track point. It then turns on the picture option and selects that point. Each test reads
 * the photo window's private fields to check which file it picked, what it shows, and how it
 * handles unreadable images and subfolders.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Jasta;
using Xunit;

namespace Jasta.Tests
{
	public class FrmPictureTests
	{
		/// <summary>
		/// Opens the first track from a folder that also holds photos (pairs of file name and
		/// seconds from the second point's time), checks the picture box and selects that point.
		/// </summary>
		static FrmMain OpenWithPhotos(out FrmPicture pic, out DateTime t, params string[] photos)
		{
			string gpx = TestUtil.TempCopy(ListTests.TwoTracks, "track.gpx");
			FrmMain main = TestUtil.NewMainForm();
			TestUtil.Call(main, "OpenFile", gpx);
			TestUtil.Field<ComboBox>(main, "cbTracks").SelectedIndex = 0;
			// The photo offsets count from this time, the second point of the first track, which
			// is 08:01:00 in the sample file.
			t = ((GpsPoint)TestUtil.Field<ArrayList>(main, "arTrack")[1]).Time;
			for (int i = 0; i < photos.Length; i += 2)
			{
				string path = Path.Combine(Path.GetDirectoryName(gpx), photos[i]);
				Directory.CreateDirectory(Path.GetDirectoryName(path));
				// A name starting with "broken" gets plain text under a .jpg name, so it cannot be
				// loaded as an image.
				if (photos[i].StartsWith("broken"))
					File.WriteAllText(path, "no image");
				else
					using (Bitmap bm = new Bitmap(40, 30))
						bm.Save(path, ImageFormat.Jpeg);
				// The photo's time is its last-write time, set to t plus the given seconds; "20"
				// gives t + 20 s.
				File.SetLastWriteTime(path, t.AddSeconds(int.Parse(photos[i + 1])));
			}
			TestUtil.Field<CheckBox>(main, "chkPicture").Checked = true;
			ListView lv = TestUtil.Field<ListView>(main, "lvPoint");
			lv.Items[1].Selected = true;
			lv.Items[1].Focused = true;
			// Processes pending messages so the selection change has been handled before the photo
			// window is read.
			Application.DoEvents();
			pic = TestUtil.Field<FrmPicture>(main, "frmPicture");
			return main;
		}

		[Fact]
		public void SelectedRowShowsThePhotoTakenAtOrJustAfterItsTime()
		{
			FrmPicture pic;
			DateTime t;
			// Of the photos at -10, +20 and +40 s, the one at -10 lies before the point and +20 is
			// the nearest at or after it, so after.jpg is expected.
			FrmMain main = OpenWithPhotos(out pic, out t, "before.jpg", "-10", "after.jpg", "20", "later.jpg", "40");
			Assert.True(pic.Visible);
			Assert.EndsWith("after.jpg", TestUtil.Field<string>(pic, "imagePath"));
			Assert.NotNull(TestUtil.Field<PictureBox>(pic, "pictureBox").Image);
			Assert.Equal(t.ToString(), TestUtil.Field<Label>(pic, "lblTrackTime").Text);
			Assert.Equal(t.AddSeconds(20).ToString(), TestUtil.Field<Label>(pic, "lblImgTime").Text);

			pic.Close();
			// Closing the photo window must uncheck the main window's picture box.
			Assert.False(TestUtil.Field<CheckBox>(main, "chkPicture").Checked);
			main.Close();
		}

		[Fact]
		public void PhotoThatCannotBeReadShowsNoImage()
		{
			FrmPicture pic = null;
			DateTime t;
			FrmMain main = null;
			Cursor cursor = Cursor.Current;
			// Any dialog shown while the broken photo is opened is collected and closed; the list
			// must stay empty.
			List<string> dialogs = TestUtil.CloseDialogs(delegate { main = OpenWithPhotos(out pic, out t, "broken.jpg", "20"); });
			Assert.Empty(dialogs);
			Assert.EndsWith("broken.jpg", TestUtil.Field<string>(pic, "imagePath"));
			Assert.Null(TestUtil.Field<PictureBox>(pic, "pictureBox").Image);
			Assert.False(TestUtil.Field<Button>(pic, "btnRotateLeft").Enabled);
			Assert.Same(cursor, Cursor.Current);
			main.Close();
		}

		[Fact]
		public void SubfoldersAreSearchedWhenChosen()
		{
			FrmPicture pic;
			DateTime t;
			// sub/near.jpg at +5 s is nearer than after.jpg at +20 s, but it is only picked once
			// subfolders are searched.
			FrmMain main = OpenWithPhotos(out pic, out t, "after.jpg", "20", "sub/near.jpg", "5");
			Assert.EndsWith("after.jpg", TestUtil.Field<string>(pic, "imagePath"));
			TestUtil.Field<CheckBox>(pic, "chkSubdir").Checked = true;
			Assert.EndsWith("near.jpg", TestUtil.Field<string>(pic, "imagePath"));
			main.Close();
		}
	}
}
