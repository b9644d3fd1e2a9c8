/*
 * Tests the list tool behind the main window's export, copy, export properties dialog and print
 * preview. Open lists one track of n points and keeps the window, list and tool in fields for the
 * test. Save runs one of the tool's private save methods into a temporary file and returns its
 * text. CloseFromTimer handles the modal dialogs that the called methods open and wait on.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Jasta.Shared.Tools.ListView;
using Xunit;

namespace Jasta.Tests
{
	public class LvToolTests
	{
		FrmMain frm;
		ListView lv;
		LvTool tool;

		// The main window with a one-track file of n points listed.
		void Open(int n)
		{
			StringBuilder sb = new StringBuilder("<gpx version=\"1.0\" xmlns=\"http://www.topografix.com/GPX/1/0\"><trk><trkseg>");
			for (int i = 0; i < n; i++)
				sb.AppendFormat("<trkpt lat=\"47.{0:0000}\" lon=\"8.2\"><ele>400</ele><time>2024-05-01T08:{1:00}:{2:00}Z</time></trkpt>", 5600 + i, i / 60, i % 60);
			frm = TestUtil.NewMainForm();
			TestUtil.Call(frm, "OpenFile", TestUtil.TempCopy(sb.Append("</trkseg></trk></gpx>").ToString(), "t.gpx"));
			// Lets pending messages run before the list is read.
			Application.DoEvents();
			lv = TestUtil.Field<ListView>(frm, "lvPoint");
			tool = (LvTool)TestUtil.Call(frm, "get_LvTool");
			Assert.Equal(n, lv.Items.Count);
		}

		string Save(string method)
		{
			string path = TestUtil.TempCopy("", "out");
			TestUtil.Call(tool, method, path);
			return File.ReadAllText(path);
		}

		[Fact]
		public void ExportsAllOrSelectedRows()
		{
			Open(4);
			// CSV cells are separated by the culture's list separator.
			string sep = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			lv.Items[1].Selected = lv.Items[3].Selected = true;
			string[] csv = Save("SaveCSV").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			// A header plus all four rows: SelectedRows is still off, so the two selected rows do
			// not limit the export.
			Assert.Equal(5, csv.Length);
			Assert.StartsWith(lv.Columns[0].Text + sep, csv[0]);

			tool.ExportProperties.SelectedRows = true;
			// A cell holding the separator or a quote is quoted, its quotes doubled.
			lv.Items[3].SubItems[0].Text = "a" + sep + "b";
			lv.Items[3].SubItems[1].Text = "\"c\"";
			csv = Save("SaveCSV").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			// A header plus the selected rows 1 and 3.
			Assert.Equal(3, csv.Length);
			// Row 1's latitude, 47.5601, is written to six decimals.
			Assert.Contains("47.560100", csv[1]);
			Assert.StartsWith("\"a" + sep + "b\"" + sep + "\"\"\"c\"\"\"" + sep, csv[2]);

			lv.Items[3].SubItems[0].Text = "<&>";
			string html = Save("SaveHTML");
			// A header row plus the two selected rows.
			Assert.Equal(3, html.Split(new[] { "<tr>" }, StringSplitOptions.None).Length - 1);
			Assert.Equal(lv.Columns.Count, html.Split(new[] { "<th>" }, StringSplitOptions.None).Length - 1);
			// The cell's markup characters are escaped as entities.
			Assert.Contains("<td>&lt;&amp;&gt;</td>", html);
		}

		[Fact]
		public void TextColumnsAreAligned()
		{
			Open(12);
			string[] lines = Save("SaveText").Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			// Twelve rows plus the header.
			Assert.Equal(13, lines.Length);
			// Every line is as long as the others, and the right-aligned latitude ends where
			// its header ends.
			Assert.Single(lines.Select(l => l.Length).Distinct());
			int end = lines[0].IndexOf(lv.Columns[2].Text) + lv.Columns[2].Text.Length;
			Assert.Equal(HorizontalAlignment.Right, lv.Columns[2].TextAlign);
			// The last row's latitude, 47.561100, is 9 characters long.
			Assert.Equal(end, lines[12].IndexOf("47.561100") + 9);
		}

		[Fact]
		public void CopyPutsSelectedRowsOnClipboard()
		{
			Open(3);
			lv.Items[2].Selected = true;
			TestUtil.Call(frm, "btnCopy_Click", null, EventArgs.Empty);
			string[] lines = Clipboard.GetText().Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
			// The header plus the single selected row, tab-separated.
			Assert.Equal(2, lines.Length);
			Assert.Equal(lv.Columns.Count, lines[0].Split('\t').Length);
			Assert.StartsWith("1 - 3\t", lines[1]);
		}

		[Fact]
		public void PropertiesDialogChangesSelectedRows()
		{
			Open(2);
			bool shown = false;
			CloseFromTimer(delegate(Form dlg)
			{
				CheckBox chk = dlg.Controls.OfType<CheckBox>().Single();
				// shown is true only if the box started unchecked.
				shown = !chk.Checked;
				chk.Checked = true;
				dlg.Controls.OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
			});
			// The dialog is modal, so the timer set up above handles it.
			TestUtil.Call(frm, "btnSaveAsDlgProperties_Click", null, EventArgs.Empty);
			Assert.True(shown);
			Assert.True(tool.ExportProperties.SelectedRows);
		}

		[Fact]
		public void PreviewLaysRowsOnPagesWithinMargins()
		{
			// Needs the printer stand-in (README): without a printer Mono can't preview.
			Open(150);
			// A 40-character cell makes column 1 too wide for the page.
			lv.Items[0].SubItems[1].Text = new string('x', 40);
			PreviewPageInfo[] pages = null;
			Rectangle margins = Rectangle.Empty;
			CloseFromTimer(delegate(Form dlg)
			{
				PrintDocument doc = ((PrintPreviewDialog)dlg).Document;
				PreviewPrintController pc = new PreviewPrintController();
				doc.PrintController = pc;
				// Records the margins while the document prints again into its own preview
				// controller.
				doc.PrintPage += (s, e) => margins = e.MarginBounds;
				doc.Print();
				pages = pc.GetPreviewPageInfo();
				dlg.Close();
			});
			TestUtil.Call(frm, "btnPreview_Click", null, EventArgs.Empty);
			// The too wide column shrinks the font; every row is printed, page after page, and
			// nothing is drawn outside the margins.
			Assert.True(TestUtil.Field<Font>(tool, "printFont").Size < lv.Font.Size);
			// The count of 151 follows 150 rows.
			Assert.Equal(151, TestUtil.Field<int>(tool, "printRow"));
			Assert.True(pages.Length > 1);
			foreach (PreviewPageInfo page in pages)
			{
				Bitmap bmp = (Bitmap)page.Image;
				// Checks every second pixel; any dark one (red below 128) must lie inside the
				// margins.
				for (int y = 0; y < bmp.Height; y += 2)
					for (int x = 0; x < bmp.Width; x += 2)
						if (bmp.GetPixel(x, y).R < 128)
							Assert.True(margins.Contains(x, y), x + "," + y);
			}
		}

		// Runs the action on the next modal dialog once it is shown.
		static void CloseFromTimer(Action<Form> action)
		{
			// A Windows Forms timer also ticks inside a modal dialog's message loop; it stops at
			// the first modal form, so the action runs once.
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (dlg != null)
				{
					timer.Stop();
					action(dlg);
				}
			};
			timer.Start();
		}
	}
}
