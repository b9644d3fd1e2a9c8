using System;
using System.Collections;
using System.Windows.Forms;

namespace Jasta
{
	// SHELL: replaced by the speed window (issue 11).
	public class FrmSpeed : Form
	{
		public int SelectedTrackIndex = -1;
		public FrmSpeed(ArrayList track) { }
	}
}
