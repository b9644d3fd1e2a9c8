using System;
using System.Drawing;

namespace Jasta
{
	/// <summary>
	/// Colour changes in the HSL model (hue, saturation, lightness).
	/// </summary>
	public class ColorHSL
	{
		/// <summary>
		/// The colour with its lightness multiplied by factor, kept within 0..1; hue, saturation
		/// and alpha stay. Red with 1.5 gives a light red (255, 128, 128).
		/// </summary>
		public static Color ModifyBrightness(Color color, double factor)
		{
			double h = color.GetHue() / 360.0, s = color.GetSaturation();
			double l = Math.Max(0.0, Math.Min(1.0, color.GetBrightness() * factor));
			double q = l < 0.5 ? l * (1 + s) : l + s - l * s, p = 2 * l - q;
			return Color.FromArgb(color.A, Channel(p, q, h + 1 / 3.0), Channel(p, q, h), Channel(p, q, h - 1 / 3.0));
		}

		private static int Channel(double p, double q, double t)
		{
			t = t < 0 ? t + 1 : t > 1 ? t - 1 : t;
			double v = t < 1 / 6.0 ? p + (q - p) * 6 * t : t < 0.5 ? q : t < 2 / 3.0 ? p + (q - p) * (2 / 3.0 - t) * 6 : p;
			return (int)Math.Round(v * 255);
		}
	}
}
