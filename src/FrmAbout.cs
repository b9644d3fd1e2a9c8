using System;
using System.Windows.Forms;

namespace Jasta
{
	// SHELL: replaced by the about dialog (issue 12).
	public class FrmAbout : Form
	{
	}
}
