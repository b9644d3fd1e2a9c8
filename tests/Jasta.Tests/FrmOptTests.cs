using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace Jasta.Tests
{
	/// <summary>
	/// The options dialog and the settings it keeps under Software\Jasta; each test puts the
	/// key's values back as they were.
	/// </summary>
	public class FrmOptTests : IDisposable
	{
		readonly Dictionary<string, object> saved = new Dictionary<string, object>();

		public FrmOptTests()
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Jasta"))
				foreach (string name in key.GetValueNames())
				{
					saved[name] = key.GetValue(name);
					key.DeleteValue(name);
				}
		}

		public void Dispose()
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\Jasta"))
			{
				foreach (string name in key.GetValueNames())
					key.DeleteValue(name);
				foreach (KeyValuePair<string, object> v in saved)
					key.SetValue(v.Key, v.Value);
			}
		}

		[Fact]
		public void KnotsChosenInTheDialogRelabelTheListAlsoAfterARestart()
		{
			FrmMain main = TestUtil.NewMainForm();
			// The dialog is modal: a timer sets knots in it and presses OK as a user would.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
					if (f is FrmOpt && f.Visible)
					{
						timer.Stop();
						((FrmOpt)f).Speed = UnitsSpeed.Knots;
						TestUtil.Field<Button>(f, "btnOK").PerformClick();
						return;
					}
			};
			timer.Start();
			TestUtil.Call(main, "btnOpt_Click", main, EventArgs.Empty);
			Assert.Equal("Distance [nm]", TestUtil.Field<ColumnHeader>(main, "chDist").Text);
			main.Close();

			main = TestUtil.NewMainForm();
			Assert.Equal("Speed [kts]", TestUtil.Field<ColumnHeader>(main, "chSpeed").Text);
			main.Close();
		}

		[Fact]
		public void NothingStoredGivesTheDefaults()
		{
			FrmOpt frm = new FrmOpt();
			Assert.Equal(UnitsSpeed.KilometerPerHour, frm.Speed);
			Assert.Equal(TimeFormats.DateTime, frm.Time);
			Assert.Equal(0, frm.Intervall + frm.CalculatingModel + frm.CalculatingTrue + frm.DetectErrors);
			Assert.False(frm.RemoveSegments || frm.RemoveErrors);
			Assert.Equal("", frm.Map);
		}

		[Fact]
		public void OkStoresTheValuesForTheNextStart()
		{
			FrmOpt frm = new FrmOpt();
			frm.Show();
			frm.Speed = UnitsSpeed.Knots;
			frm.Time = TimeFormats.Timespan;
			frm.Intervall = 10;
			frm.RemoveSegments = true;
			frm.CalculatingModel = 1;
			frm.CalculatingTrue = 1;
			frm.DetectErrors = 7;
			frm.RemoveErrors = true;
			frm.Map = "/tmp/map.png";
			// A corner needs all the digits of its float to compare equal after the dialog.
			frm.MapTopLeft = new PointF(-123.456789f, 47.1234567f);
			frm.MapBottomRight = new PointF(8.5f, -0.25f);
			TestUtil.Call(frm, "btnOK_Click", frm, EventArgs.Empty);
			frm.Close();

			FrmOpt opt = new FrmOpt();
			Assert.Equal(UnitsSpeed.Knots, opt.Speed);
			Assert.Equal(TimeFormats.Timespan, opt.Time);
			Assert.Equal(10, opt.Intervall);
			Assert.True(opt.RemoveSegments && opt.RemoveErrors);
			Assert.Equal(1, opt.CalculatingModel);
			Assert.Equal(1, opt.CalculatingTrue);
			Assert.Equal(7, opt.DetectErrors);
			Assert.Equal("/tmp/map.png", opt.Map);
			Assert.Equal(new PointF(-123.456789f, 47.1234567f), opt.MapTopLeft);
			Assert.Equal(new PointF(8.5f, -0.25f), opt.MapBottomRight);
		}
	}
}
