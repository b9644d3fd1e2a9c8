using System;
using System.Windows.Forms;

namespace Jasta
{
	// SHELL: replaced by the GPS download window (issue 13).
	public class FrmGPSDownload : Form
	{
		public int Port;
		public string Filename = "";
	}
}
