using System;

namespace Jasta.Shared.Tools.ListView
{
	// SHELL: replaced by the export, print and copy tool (issue 9).
	public class LvTool
	{
		public class Properties { public bool SelectedRows; }
		public Properties ExportProperties = new Properties();
		public LvTool(System.Windows.Forms.ListView listView) { }
		public void ShowExportProperties() { }
		public void SaveHTML(string fileName) { }
		public void SaveCSV(string fileName) { }
		public void SaveText(string fileName) { }
		public void Copy(bool selectedRows) { }
		public void Print(bool preview) { }
	}
}
