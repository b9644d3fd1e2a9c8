using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace Jasta.Shared.Tools.ListView
{
	/// <summary>
	/// Exports, copies and prints the column headers and rows of a list view as the list holds
	/// their texts.
	/// </summary>
	public class LvTool
	{
		/// <summary>
		/// Settings of an export.
		/// </summary>
		public class Properties
		{
			// Only the selected rows are exported.
			public bool SelectedRows;
		}

		public Properties ExportProperties = new Properties();
		private System.Windows.Forms.ListView listView;
		private List<string[]> printRows;
		private int printRow;
		private Font printFont;
		private float[] printWidths;

		public LvTool(System.Windows.Forms.ListView listView)
		{
			this.listView = listView;
		}

		public void ShowExportProperties()
		{
			using (FrmExportProperties frm = new FrmExportProperties(ExportProperties))
				frm.ShowDialog(listView.FindForm());
		}

		/// <summary>
		/// The header texts as the first row, then the texts of all or of the selected rows.
		/// </summary>
		private List<string[]> Rows(bool selectedRows)
		{
			List<string[]> rows = new List<string[]>();
			string[] cells = new string[listView.Columns.Count];
			for (int c = 0; c < cells.Length; c++)
				cells[c] = listView.Columns[c].Text;
			rows.Add(cells);
			foreach (ListViewItem it in listView.Items)
			{
				if (selectedRows && !it.Selected)
					continue;
				cells = new string[listView.Columns.Count];
				for (int c = 0; c < cells.Length; c++)
					cells[c] = it.SubItems[c].Text;
				rows.Add(cells);
			}
			return rows;
		}

		private bool AlignRight(int column)
		{
			return listView.Columns[column].TextAlign == HorizontalAlignment.Right;
		}

		/// <summary>
		/// The rows joined by the separator, one line each; the cell function gives a cell's text.
		/// </summary>
		private string Join(List<string[]> rows, string separator, Func<string, int, string> cell)
		{
			StringBuilder sb = new StringBuilder();
			foreach (string[] cells in rows)
			{
				for (int c = 0; c < cells.Length; c++)
					sb.Append(c > 0 ? separator : "").Append(cell(cells[c], c));
				sb.Append("\r\n");
			}
			return sb.ToString();
		}

		public void SaveHTML(string fileName)
		{
			List<string[]> rows = Rows(ExportProperties.SelectedRows);
			string tag = "th";
			StringBuilder sb = new StringBuilder("<html>\r\n<head><meta http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\"></head>\r\n<body>\r\n<table border=\"1\">\r\n");
			foreach (string[] cells in rows)
			{
				sb.Append("<tr>");
				foreach (string cell in cells)
					sb.Append("<" + tag + ">" + WebUtility.HtmlEncode(cell) + "</" + tag + ">");
				sb.Append("</tr>\r\n");
				tag = "td";
			}
			File.WriteAllText(fileName, sb.Append("</table>\r\n</body>\r\n</html>\r\n").ToString(), Encoding.UTF8);
		}

		public void SaveCSV(string fileName)
		{
			// Separated as the culture's spreadsheets expect it (";" where "," is the decimal
			// separator); a cell holding the separator, a quote or a line break is quoted.
			string sep = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
			File.WriteAllText(fileName, Join(Rows(ExportProperties.SelectedRows), sep, delegate(string s, int c)
			{
				return s.Contains(sep) || s.IndexOfAny(new char[] { '"', '\r', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
			}), Encoding.UTF8);
		}

		public void SaveText(string fileName)
		{
			List<string[]> rows = Rows(ExportProperties.SelectedRows);
			int[] widths = new int[listView.Columns.Count];
			foreach (string[] cells in rows)
				for (int c = 0; c < cells.Length; c++)
					widths[c] = Math.Max(widths[c], cells[c].Length);
			File.WriteAllText(fileName, Join(rows, "  ", delegate(string s, int c)
			{
				return AlignRight(c) ? s.PadLeft(widths[c]) : s.PadRight(widths[c]);
			}), Encoding.UTF8);
		}

		public void Copy(bool selectedRows)
		{
			Clipboard.SetDataObject(Join(Rows(selectedRows), "\t", delegate(string s, int c) { return s; }), true);
		}

		public void Print(bool preview)
		{
			using (PrintDocument doc = new PrintDocument())
			{
				doc.BeginPrint += delegate
				{
					printRows = Rows(false);
					printRow = 1;
					printFont = null;
				};
				doc.PrintPage += new PrintPageEventHandler(doc_PrintPage);
				if (preview)
				{
					using (PrintPreviewDialog dlg = new PrintPreviewDialog())
					{
						dlg.Document = doc;
						dlg.ShowDialog(listView.FindForm());
					}
				}
				else
				{
					using (PrintDialog dlg = new PrintDialog())
					{
						dlg.Document = doc;
						dlg.UseEXDialog = true;
						if (dlg.ShowDialog(listView.FindForm()) == DialogResult.OK)
							doc.Print();
					}
				}
			}
		}

		/// <summary>
		/// Draws the headers and as many rows as fit on the page. On the first page each column
		/// gets the width of its widest text; where the columns together are wider than the
		/// page, the font is made smaller until they fit.
		/// </summary>
		private void doc_PrintPage(object sender, PrintPageEventArgs e)
		{
			// Mono draws text in device units whatever the page unit is: in points on a printer,
			// in hundredths of an inch (the page unit) in a preview. A print is laid out in points.
			float unit = 1f;
			if (!(sender as PrintDocument).PrintController.IsPreview)
			{
				e.Graphics.PageUnit = GraphicsUnit.Point;
				unit = 0.72f;
			}
			RectangleF bounds = new RectangleF(e.MarginBounds.X * unit, e.MarginBounds.Y * unit, e.MarginBounds.Width * unit, e.MarginBounds.Height * unit);
			int count = listView.Columns.Count;
			for (float size = listView.Font.Size; printFont == null; size *= bounds.Width / printWidths.Sum())
			{
				printFont = new Font(listView.Font.FontFamily, size);
				printWidths = new float[count];
				for (int c = 0; c < count; c++)
					foreach (string[] cells in printRows)
						printWidths[c] = Math.Max(printWidths[c], e.Graphics.MeasureString(cells[c], printFont).Width + size);
				if (printWidths.Sum() > bounds.Width)
					printFont = null;
			}
			// Measured as drawn: Mono prints text a third larger than Font.GetHeight says.
			float height = e.Graphics.MeasureString("|", printFont).Height;
			float y = bounds.Top;
			float right = DrawRow(e.Graphics, printRows[0], bounds.Left, y, height);
			y += height;
			e.Graphics.DrawLine(Pens.Black, bounds.Left, y, right, y);
			for (; printRow < printRows.Count && y + height <= bounds.Bottom; y += height)
				DrawRow(e.Graphics, printRows[printRow++], bounds.Left, y, height);
			e.HasMorePages = printRow < printRows.Count;
		}

		/// <summary>
		/// Draws one row's cells in the print columns from x on, half a font size off the column
		/// edges, and gives the right edge.
		/// </summary>
		private float DrawRow(Graphics g, string[] cells, float x, float y, float height)
		{
			using (StringFormat fmt = new StringFormat(StringFormatFlags.NoWrap))
			{
				for (int c = 0; c < cells.Length; c++)
				{
					fmt.Alignment = AlignRight(c) ? StringAlignment.Far : StringAlignment.Near;
					g.DrawString(cells[c], printFont, Brushes.Black, new RectangleF(x + printFont.Size / 2, y, printWidths[c] - printFont.Size, height), fmt);
					x += printWidths[c];
				}
			}
			return x;
		}
	}
}
