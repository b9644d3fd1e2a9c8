using System;
using System.Drawing;

namespace Jasta
{
	// SHELL: replaced by the colour helper (issue 6).
	public class ColorHSL
	{
		public static Color ModifyBrightness(Color color, double factor) { return color; }
	}
}
