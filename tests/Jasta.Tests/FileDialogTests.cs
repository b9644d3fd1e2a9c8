/*
 * Tests the recent-files list and the program's own file dialog. Each test gets its own registry
 * path under the current user, which Dispose deletes, so lists from other runs never leak in. The
 * dialog tests show the form non-modally and drive its private fields and handlers through
 * TestUtil, checking listed names, folder entry, returned file names and how a type change ends
 * the dialog.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using System.Windows.Forms;
using FileDialog = Jasta.Shared.Forms.FileDialog;
using Jasta.Shared.Tools;
using Microsoft.Win32;
using Xunit;

namespace Jasta.Tests
{
	public class FileDialogTests : IDisposable
	{
		const string Gpx = "<gpx xmlns=\"http://www.topografix.com/GPX/1/1\"><trk><name>T</name><trkseg>" +
			"<trkpt lat=\"48.1\" lon=\"11.5\"><time>2020-01-01T10:00:00Z</time></trkpt></trkseg></trk></gpx>";
		/// <summary>
		/// xUnit builds a new instance for each test, so each test reads and writes a key of its
		/// own.
		/// </summary>
		readonly string key = @"Software\JastaTest-" + Guid.NewGuid().ToString("N");

		public void Dispose()
		{
			// false: no exception when the test never created the key.
			Registry.CurrentUser.DeleteSubKeyTree(key, false);
		}

		static string[] Names(ListView lv)
		{
			return lv.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
		}

		[Fact]
		public void OpenedFilesHeadTheRecentListAndComeBackAtTheNextStart()
		{
			FrmMain frm = TestUtil.NewMainForm();
			MRUManager mru = new MRUManager();
			mru.Initialize(frm, key);
			// Putting the manager into the form's field makes the opens below save under the test
			// key.
			TestUtil.SetField(frm, "mruManager", mru);
			string a = TestUtil.TempCopy(Gpx, "a.gpx"), b = TestUtil.TempCopy(Gpx, "b.gpx");
			TestUtil.Call(frm, "OpenFile", a);
			TestUtil.Call(frm, "OpenFile", b);
			Assert.Equal(new object[] { b, a }, TestUtil.Field<ComboBox>(frm, "cbFiles").Items.Cast<object>());
			frm.Close();

			// A fresh manager reading the same key plays the next start and must find the order
			// the form saved.
			MRUManager next = new MRUManager();
			next.Initialize(frm, key);
			Assert.Equal(2, next.Count);
			Assert.Equal(b, next.Get(0));
			Assert.Equal(a, next.Get(1));
		}

		[Fact]
		public void RecentListHoldsEachPathOnceUpToItsLength()
		{
			MRUManager mru = new MRUManager();
			mru.Initialize(null, key);
			for (int i = 0; i < 12; i++)
				mru.Add("f" + i);
			// Twelve adds leave f11 down to f2, since f1 and f0 drop off past ten; adding f5 again
			// moves it to the top instead of listing it twice.
			mru.Add("f5");
			Assert.Equal(new[] { "f5", "f11", "f10", "f9", "f8", "f7", "f6", "f4", "f3", "f2" },
				Enumerable.Range(0, mru.Count).Select(mru.Get));
		}

		[Fact]
		public void OpenDialogListsTheTypeEntersFoldersAndTakesAClickedFile()
		{
			string dir = Path.GetDirectoryName(TestUtil.TempCopy(Gpx, "a.gpx"));
			Directory.CreateDirectory(Path.Combine(dir, "sub"));
			File.WriteAllText(Path.Combine(dir, "sub", "b.gpx"), Gpx);
			File.WriteAllText(Path.Combine(dir, "c.txt"), "");
			FileDialog d = new FileDialog(null, false, null, "gpx", "", "GPX|*.gpx|All|*.*", 1);
			d.InitialDirectory = dir;
			d.Show();
			ListView lv = TestUtil.Field<ListView>(d, "lvFiles");
			// Expected: the parent entry, the folder with a trailing separator, then only the .gpx
			// file, because the first filter hides c.txt.
			Assert.Equal(new[] { "..", "sub" + Path.DirectorySeparatorChar, "a.gpx" }, Names(lv));
			// Index 2 is the All|*.* pair, so c.txt shows up.
			d.FilterIndex = 2;
			Assert.Contains("c.txt", Names(lv));

			// A folder name with OK enters that folder instead of closing the dialog.
			TestUtil.Field<TextBox>(d, "txtFileName").Text = "sub";
			TestUtil.Call(d, "btnOK_Click", null, EventArgs.Empty);
			Assert.Equal(new[] { "..", "b.gpx" }, Names(lv));
			lv.Items[1].Selected = true;
			TestUtil.Call(d, "lvFiles_ItemActivate", null, EventArgs.Empty);
			Assert.Equal(DialogResult.OK, d.DialogResult);
			Assert.Equal(Path.Combine(dir, "sub", "b.gpx"), d.FileName);
			d.Dispose();
		}

		[Fact]
		public void SaveNameWithoutExtensionGetsTheTypesExtension()
		{
			string dir = Path.GetDirectoryName(TestUtil.TempCopy("", "x"));
			Panel extension = new Panel();
			FileDialog d = new FileDialog(null, true, extension, "gpx", "", "KML|*.kml|All|*.*", 1);
			d.InitialDirectory = dir;
			d.Show();
			// The extra panel is placed right of the file list.
			Assert.True(extension.Left >= TestUtil.Field<ListView>(d, "lvFiles").Right);
			TextBox name = TestUtil.Field<TextBox>(d, "txtFileName");
			name.Text = "out";
			// A name without an extension takes the chosen type's extension: .kml under the first
			// filter, and the "gpx" given to the constructor under *.*.
			Assert.Equal(Path.Combine(dir, "out.kml"), d.FileName);
			d.FilterIndex = 2;
			Assert.Equal(Path.Combine(dir, "out.gpx"), d.FileName);
			// A typed extension is kept.
			name.Text = "out.csv";
			Assert.Equal(Path.Combine(dir, "out.csv"), d.FileName);
			d.Dispose();
		}

		[Fact]
		public void PickingAReceiverTypeClosesTheOpenDialogWithCancel()
		{
			FrmMain frm = TestUtil.NewMainForm();
			string filter = new ResourceManager("Jasta.strings", typeof(FrmMain).Assembly).GetString("OPENFILE_FILTER");
			FileDialog d = new FileDialog(frm, false, null, "gpx", "", filter, 1);
			// Connects the dialog to the main form's private handler, as the form itself would.
			d.TypeChanged += (FileDialog.TypeChangedHandler)Delegate.CreateDelegate(
				typeof(FileDialog.TypeChangedHandler), frm, "SelectFileTypeChanged");
			Timer t = new Timer();
			t.Interval = 200;
			int ticks = 0;
			// The second tick only ends a dialog that stayed open, with a result that fails the test.
			t.Tick += (s, e) => { if (++ticks == 1) d.FilterIndex = 4; else d.DialogResult = DialogResult.OK; };
			t.Start();
			// ShowDialog blocks; the first tick picks type 4, which the handler answers by
			// cancelling.
			DialogResult result = d.ShowDialog();
			t.Stop();
			Assert.Equal(DialogResult.Cancel, result);
			// The handler also flags the form to show the download dialog next.
			Assert.True(TestUtil.Field<bool>(frm, "showFrmGpsDownload"));
			frm.Close();
		}
	}
}
