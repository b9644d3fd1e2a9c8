/*
 * Tests the calculator window and its static helpers. The first test opens a track in the main
 * form, selects two points and sets knots, then lets a timer read the modal calculator's fields
 * and close it. The others check the degree converter, bearings and ellipsoid distances directly.
 */
using System;
using System.Windows.Forms;
using Jasta;
using Xunit;

namespace Jasta.Tests
{
	public class FrmCalcTests
	{
		[Fact]
		public void CalculatorShowsTheSelectedPointsInTheUnitsOfTheOptions()
		{
			// Opens the first track of TwoTracks; its points 0 and 2 go to the calculator.
			FrmMain main = ListTests.OpenTrack(ListTests.TwoTracks, 0);
			ListView lv = TestUtil.Field<ListView>(main, "lvPoint");
			lv.Items[0].Selected = true;
			lv.Items[2].Selected = true;
			// The setting is static, so finally puts it back for the other tests.
			UnitsSpeed unitSpeed = FrmMain.Settings.UnitSpeed;
			FrmMain.Settings.UnitSpeed = UnitsSpeed.Knots;
			FrmCalc calc = null;
			string lat2 = null, dist = null, speed = null, lblDist = null, lblSpeed = null, lblHeight = null;
			// btnCalc_Click shows the calculator modally: the timer reads and closes it.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					calc = calc ?? f as FrmCalc;
				if (calc == null)
					return;
				timer.Stop();
				lat2 = TestUtil.Field<TextBox>(calc, "edtLat2").Text;
				dist = TestUtil.Field<TextBox>(calc, "edtDist").Text;
				speed = TestUtil.Field<TextBox>(calc, "edtSpeed").Text;
				lblDist = TestUtil.Field<Label>(calc, "lblDistance").Text;
				lblSpeed = TestUtil.Field<Label>(calc, "lblSpeed").Text;
				lblHeight = TestUtil.Field<Label>(calc, "lblHeight1").Text;
				calc.Close();
			};
			try
			{
				timer.Start();
				TestUtil.Call(main, "btnCalc_Click", main, EventArgs.Empty);
			}
			finally
			{
				timer.Dispose();
				FrmMain.Settings.UnitSpeed = unitSpeed;
				main.Close();
			}
			Assert.Equal(47.565.ToString(), lat2);
			Assert.EndsWith("[nm]", lblDist);
			Assert.EndsWith("[nm]", lblHeight);
			Assert.EndsWith("[kts]", lblSpeed);
			// Ellipsoid by default; two minutes between the points.
			double d = FrmCalc.DistanceEllipsoid(47.560, 8.200, 47.565, 8.205, UnitsLength.NauticalMile);
			Assert.Equal(d, double.Parse(dist), 9);
			// Per hour the speed is the distance times 60 / 2 = 30.
			Assert.Equal(d * 30, double.Parse(speed), 9);
		}

		[Fact]
		public void DegreeConverterKeepsWholeSecondsAndTheSignOfMinusZero()
		{
			FrmCalc calc = new FrmCalc(0, 0, 0, 0, DateTime.Now, DateTime.Now);
			TextBox dec = TestUtil.Field<TextBox>(calc, "edtConvDec");
			TextBox deg = TestUtil.Field<TextBox>(calc, "edtConvGeoDeg");
			TextBox min = TestUtil.Field<TextBox>(calc, "edtConvGeoMin");
			TextBox sec = TestUtil.Field<TextBox>(calc, "edtConvGeoSec");
			dec.Text = 10.1.ToString();
			// 10.1 degrees: 0.1 × 60 = 6 minutes, no seconds.
			Assert.Equal("010 06 00", deg.Text + " " + min.Text + " " + sec.Text);
			// Seconds that are not whole are cut off.
			dec.Text = (-1.7501).ToString();
			// 0.7501 × 60 = 45.006 minutes; 0.006 × 60 = 0.36 seconds, cut to 00.
			Assert.Equal("-001 45 00", deg.Text + " " + min.Text + " " + sec.Text);
			dec.Text = (-0.5).ToString();
			// With zero whole degrees the sign still appears, on 000.
			Assert.Equal("-000 30 00", deg.Text + " " + min.Text + " " + sec.Text);
			sec.Text = "01";
			// Editing the seconds recomputes the decimal: 0.5 + 1/3600 = 0.500277..., negative
			// from the kept sign.
			Assert.Equal((-0.500277777777778).ToString(), dec.Text);
			calc.Dispose();
		}

		[Fact]
		public void DirectionOnTheAxes()
		{
			// Degrees clockwise from north: north 0, east 90, south 180, west 270.
			Assert.Equal(0, FrmCalc.Direction(47, 8, 48, 8));
			Assert.Equal(90, FrmCalc.Direction(47, 8, 47, 9));
			Assert.Equal(180, FrmCalc.Direction(47, 8, 46, 8));
			Assert.Equal(270, FrmCalc.Direction(47, 8, 47, 7));
			Assert.Equal(225, FrmCalc.Direction(47, 8, 46, 7), 9);
		}

		[Fact]
		public void EllipsoidDegreeOfLatitudeShrinksSmoothlyTowardTheEquator()
		{
			// Precision 0 compares after rounding to whole metres.
			Assert.Equal(111136, FrmCalc.DistanceEllipsoid(44, 8, 45, 8, UnitsLength.Meter), 0);
			Assert.Equal(111130, FrmCalc.DistanceEllipsoid(45, 8, 46, 8, UnitsLength.Meter), 0);
			Assert.Equal(111123, FrmCalc.DistanceEllipsoid(46, 8, 47, 8, UnitsLength.Meter), 0);
		}
	}
}
