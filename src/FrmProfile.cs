using System;
using System.Collections;
using System.Windows.Forms;

namespace Jasta
{
	// SHELL: replaced by the profile window (issue 7).
	public class FrmProfile : Form
	{
		public GpsPoint Mark;
		public void LoadTrack(ArrayList arTrack) { }
	}
}
