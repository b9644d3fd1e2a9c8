using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jasta
{
	// SHELL: replaced by the map panel (issue 6).
	public class MapPanel : Panel
	{
		public void ScrollToPoint(Point pt) { }
		public bool IsPointVisible(Point pt) { return true; }
	}
}
