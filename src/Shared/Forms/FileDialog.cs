using System;
using System.Windows.Forms;

namespace Jasta.Shared.Forms
{
	// SHELL: replaced by the open and save dialog (issue 3).
	public class FileDialog : Form
	{
		public delegate void TypeChangedHandler(object sender, EventArgs e);
		public event TypeChangedHandler TypeChanged;
		public int FilterIndex;
		public string InitialDirectory;
		public string FileName = "";
		public FileDialog(Form owner, bool save, Control extension, string defaultExt, string fileName, string filter, int filterIndex)
		{
			FilterIndex = filterIndex;
			if (TypeChanged != null) TypeChanged(this, EventArgs.Empty);
		}
	}
}
