using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jasta
{
	/// <summary>
	/// Scrolling panel holding the map image at its top left corner; points are pixels of that
	/// image.
	/// </summary>
	public class MapPanel : Panel
	{
		/// <summary>
		/// Scrolls the pixel of the image to the middle of the view, as far as the image reaches.
		/// </summary>
		public void ScrollToPoint(Point pt)
		{
			AutoScrollPosition = new Point(pt.X - ClientSize.Width / 2, pt.Y - ClientSize.Height / 2);
		}

		public bool IsPointVisible(Point pt)
		{
			return ClientRectangle.Contains(pt.X + AutoScrollPosition.X, pt.Y + AutoScrollPosition.Y);
		}
	}
}
