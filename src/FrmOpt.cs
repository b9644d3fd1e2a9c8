using System;
using System.Drawing;
using System.Windows.Forms;

namespace Jasta
{
	// SHELL: replaced by the options dialog (issue 5).
	public class FrmOpt : Form
	{
		public UnitsSpeed Speed = UnitsSpeed.KilometerPerHour;
		public TimeFormats Time = TimeFormats.DateTime;
		public int Intervall;
		public bool RemoveSegments;
		public int CalculatingModel;
		public int CalculatingTrue;
		public int DetectErrors;
		public bool RemoveErrors;
		public string Map = "";
		public PointF MapTopLeft;
		public PointF MapBottomRight;
	}
}
